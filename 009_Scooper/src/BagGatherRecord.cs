/*
 * Describes one bag receiving an item as a JSON record: the bag's id and accepted type, three
 * gathering flags, the item's id and name, its counts before and after, and a millisecond
 * timestamp.
 */
namespace Scooper {
	internal class BagGatherRecord {
		[Newtonsoft.Json.JsonPropertyAttribute("bagInstanceId")]
		public string BagInstanceId { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("acceptedType")]
		public string AcceptedType { get; set; }
		/// <summary>
		/// The flags are bytes, so they serialize as JSON numbers such as 0 or 1, not as true or
		/// false.
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("alwaysAutoGather")]
		public byte AlwaysAutoGather { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("isAutoGathering")]
		public byte IsAutoGathering { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("isBlackHole")]
		public byte IsBlackHole { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("did")]
		public string Did { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("itemName")]
		public string ItemName { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("before")]
		public int Before { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("after")]
		public int After { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("firstSeenMs")]
		public double FirstSeenMs { get; set; }
	}
}

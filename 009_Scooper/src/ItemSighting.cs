/*
 * Records one item seen during a scan as JSON: its ids, type, name, owner kind and first-seen
 * time.
 */
namespace Scooper {
	internal class ItemSighting {
		/// <summary>
		/// Ids are strings here, so they serialize as quoted values.
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("instanceId")]
		public string InstanceId { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("weenieId")]
		public string WeenieId { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("weenieType")]
		public string WeenieType { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("name")]
		public string Name { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("ownerKind")]
		public string OwnerKind { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("firstSeenMs")]
		public double FirstSeenMs { get; set; }
	}
}

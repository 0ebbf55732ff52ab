/*
 * Stores one notice as JSON: title, description, did, kind and first-seen millisecond time.
 */
namespace Scooper {
	internal class NoticeRecord {
		[Newtonsoft.Json.JsonPropertyAttribute("title")]
		public string Title { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("description")]
		public string Description { get; set; }
		/// <summary>
		/// Did is a string here, unlike the numeric Did on Candidate.
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("did")]
		public string Did { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("kind")]
		public string Kind { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("firstSeenMs")]
		public double FirstSeenMs { get; set; }
	}
}

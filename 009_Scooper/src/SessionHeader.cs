/*
 * Holds the header record of a diagnostic session: open time, plugin version, character, server
 * and how many bags are tracked.
 */
namespace Scooper {
	internal class SessionHeader {
		/// <summary>
		/// Kind starts as "session", so the header carries that tag even if the setter is never
		/// called.
		/// </summary>
		private string kind = "session";
		[Newtonsoft.Json.JsonPropertyAttribute("kind")]
		public string Kind { get => kind; set => kind = value; }
		[Newtonsoft.Json.JsonPropertyAttribute("openedUtc")]
		public string OpenedUtc { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("pluginVersion")]
		public string PluginVersion { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("characterId")]
		public string CharacterId { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("characterName")]
		public string CharacterName { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("server")]
		public string Server { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("bagsTracked")]
		public System.Nullable<int> BagsTracked { get; set; }
	}
}

/*
 * Captures an item's use, ownership, container and loot-restriction state at one moment as a JSON
 * record; each Candidate embeds one.
 */
namespace Scooper {
	internal class ContainmentSnapshot {
		/// <summary>
		/// Every field is nullable, so null marks a value that was not read, distinct from 0 or
		/// false; the byte flags serialize as numbers.
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("toggleState")]
		public System.Nullable<byte> ToggleState { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("toggleOneShot")]
		public System.Nullable<byte> ToggleOneShot { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("canBeUsedOnlyOnce")]
		public System.Nullable<byte> CanBeUsedOnlyOnce { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("hasBeenUsedOnce")]
		public System.Nullable<byte> HasBeenUsedOnce { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("usedByMe")]
		public System.Nullable<bool> UsedByMe { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("usedByCount")]
		public System.Nullable<int> UsedByCount { get; set; }
		/// <summary>
		/// The used-by entries are kept as one string, with UsedByCount held separately as a
		/// number.
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("usedByEntries")]
		public string UsedByEntries { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("inWorld")]
		public System.Nullable<byte> InWorld { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("notDetectable")]
		public System.Nullable<byte> NotDetectable { get; set; }
		/// <summary>
		/// Owner and container ids are ulong numbers here, whereas the sighting and bag records
		/// keep ids as strings.
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute("ownerId")]
		public System.Nullable<ulong> OwnerId { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("containerId")]
		public System.Nullable<ulong> ContainerId { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("containerSlot")]
		public System.Nullable<long> ContainerSlot { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("canBeContained")]
		public System.Nullable<byte> CanBeContained { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("lootRestrictedTo")]
		public System.Nullable<ulong> LootRestrictedTo { get; set; }
		[Newtonsoft.Json.JsonPropertyAttribute("alternateLooters")]
		public string AlternateLooters { get; set; }
	}
}

/*
 * Holds one story quest as a mutable record that Newtonsoft.Json reads and writes and that callers
 * also see through IStoryQuestRecord. Identifier properties pass through HexStringConverter, and
 * optional values marked with NullValueHandling.Ignore are left out of the JSON when null, so a
 * missing key reads back as null. A few values can be changed only through Set methods. The
 * interface view reads the same backing fields as the public properties, so a change made through
 * either one shows in both.
 */
using Newtonsoft.Json;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;

namespace FenraVex.Quests {

internal class StoryQuestRecord : IStoryQuestRecord {

	/// <summary>
	/// Backing fields for the properties below; questId, patron, area, description and difficulty
	/// also feed the explicit IStoryQuestRecord members.
	/// </summary>
	private uint questId;
	private uint adventureId;
	private uint questLevel;
	private uint chainId;
	private uint epicLevel;
	private string questName;
	private string adventureName;
	private string patron;
	private string area;
	private string category;
	private string description;
	private string notes;
	private uint? rewardItemId;
	private uint? favor;
	private int? experience;
	private uint? dungeonId;
	private byte? difficulty;
	private int? duration;
	private uint? flags;
	private int? mapId;
	private uint? minLevel;
	private uint? maxLevel;

	/// <summary>
	/// Not nullable, so it is written even when 0, through HexStringConverter.
	/// </summary>
	[JsonConverter(typeof(HexStringConverter))]
	public uint QuestId { get => questId; set => questId = value; }

	[JsonConverter(typeof(HexStringConverter))]
	public uint AdventureId { get => adventureId; set => adventureId = value; }
	/// <summary>
	/// Get-only, so Newtonsoft.Json writes it but leaves it at 0 when reading; SetQuestLevel is the
	/// only way to change it.
	/// </summary>
	public uint QuestLevel => questLevel;
	public void SetQuestLevel(uint a) {
		questLevel = a;
	}

	[JsonConverter(typeof(HexStringConverter))]
	public uint ChainId { get => chainId; set => chainId = value; }
	/// <summary>
	/// There is no property for this value, only a method pair, so Newtonsoft.Json neither writes
	/// nor reads epicLevel.
	/// </summary>
	public uint GetEpicLevel() {
		return epicLevel;
	}
	public void SetEpicLevel(uint a) {
		epicLevel = a;
	}
	/// <summary>
	/// Like QuestLevel, this has no setter, so it is written out but reads back as null;
	/// SetQuestName fills it.
	/// </summary>
	public string QuestName => questName;
	public void SetQuestName(string a) {
		questName = a;
	}
	public string AdventureName => adventureName;
	public void SetAdventureName(string a) {
		adventureName = a;
	}

	/// <summary>
	/// A null Patron is left out of the JSON, and reading JSON without the key leaves the field
	/// null, which also makes BestowedBy null.
	/// </summary>
	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public string Patron { get => patron; set => patron = value; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public string Area { get => area; set => area = value; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public string Category { get => category; set => category = value; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public string Description { get => description; set => description = value; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public string Notes { get => notes; set => notes = value; }

	/// <summary>
	/// Nullable and hex-converted: the key is absent while the value is null, and is written
	/// through HexStringConverter once set.
	/// </summary>
	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	[JsonConverter(typeof(HexStringConverter))]
	public uint? RewardItemId { get => rewardItemId; set => rewardItemId = value; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public uint? Favor { get => favor; set => favor = value; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public int? Experience { get => experience; set => experience = value; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	[JsonConverter(typeof(HexStringConverter))]
	public uint? DungeonId { get => dungeonId; set => dungeonId = value; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public byte? Difficulty { get => difficulty; set => difficulty = value; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public int? Duration { get => duration; set => duration = value; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public uint? Flags { get => flags; set => flags = value; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	[JsonConverter(typeof(HexStringConverter))]
	public int? MapId { get => mapId; set => mapId = value; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public uint? MinLevel { get => minLevel; set => minLevel = value; }
	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public uint? MaxLevel { get => maxLevel; set => maxLevel = value; }

	/// <summary>
	/// The journal's view of the record: the quest id is its did, the patron bestows it, the area
	/// is its location, the description its details and the difficulty the highest one completed.
	/// The journal's own values have no field above and are kept as they are set.
	/// </summary>
	uint IStoryQuestRecord.QuestDid => questId;
	string IStoryQuestRecord.BestowedBy => patron;
	string IStoryQuestRecord.Location => area;
	string IStoryQuestRecord.Details => description;
	/// <summary>
	/// The byte? widens to uint?: null stays null and a stored 3 reads as 3, so the value is always
	/// within 0 to 255.
	/// </summary>
	uint? IStoryQuestRecord.HighestDifficultyCompleted => difficulty;

	/// <summary>
	/// This and the properties after it are auto-properties with no link to the fields above, so
	/// setting them never changes any other value of the record.
	/// </summary>
	[JsonConverter(typeof(HexStringConverter))]
	public uint QuestType { get; set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public string CurrentStatus { get; set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public string TakesPlaceIn { get; set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	[JsonConverter(typeof(HexStringConverter))]
	public uint? QuestJournalDid { get; set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public uint? GroupSize { get; set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public int? QuestStatus { get; set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	[JsonConverter(typeof(HexStringConverter))]
	public uint? PatronDid { get; set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public int? CurrentFavor { get; set; }

	/// <summary>
	/// Progress and goal are stored separately and nothing here compares them, so a progress of 5
	/// with a goal of 3 is kept as given.
	/// </summary>
	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public uint? ObjectiveProgress { get; set; }

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public uint? ObjectiveGoal { get; set; }
}

}

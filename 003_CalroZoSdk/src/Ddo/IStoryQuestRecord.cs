/*
 * Defines how a story quest record serializes with Newtonsoft.Json. Identifier-like uints are
 * routed through HexStringConverter. The five non-nullable members are always written, and every
 * nullable member carries NullValueHandling.Ignore so it is omitted when null.
 */
namespace CalroZo.Sdk.Ddo;

using Newtonsoft.Json;

/// <summary>
/// A row from the Story Quest Records UI. Queried by quest name or adventure name.
/// Fields that were not reported are null and are left out when serialized.
/// </summary>
public interface IStoryQuestRecord
{
    [JsonConverter(typeof(HexStringConverter))]
    uint QuestDid { get; }
    [JsonConverter(typeof(HexStringConverter))]
    uint QuestType { get; }
    /// <summary>
    /// QuestLevel has no converter and is written as a plain JSON number.
    /// </summary>
    uint QuestLevel { get; }
    string QuestName { get; }
    string AdventureName { get; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    string? CurrentStatus { get; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    string? BestowedBy { get; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    string? Location { get; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    string? TakesPlaceIn { get; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    string? Details { get; }

    /// <summary>
    /// Both attributes combine here: a null journal DID is dropped, otherwise the value goes
    /// through HexStringConverter; PatronDid below follows the same pattern.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(HexStringConverter))]
    uint? QuestJournalDid { get; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    uint? GroupSize { get; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    int? QuestStatus { get; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(HexStringConverter))]
    uint? PatronDid { get; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    int? CurrentFavor { get; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    uint? HighestDifficultyCompleted { get; }
    /// <summary>
    /// ObjectiveProgress and ObjectiveGoal are separate optional values, so either can appear in
    /// the output without the other.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    uint? ObjectiveProgress { get; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    uint? ObjectiveGoal { get; }
}

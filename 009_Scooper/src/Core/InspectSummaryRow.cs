/*
 * Holds one inspect tally row, serialized with Newtonsoft.Json under fixed camelCase property
 * names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Scooper.Core;

/// <summary>
/// One inspect-tab tally row. The JSON property names are the wire
/// contract the web client binds to.
/// </summary>
internal sealed class InspectSummaryRow
{
   [JsonProperty("weenieType")]
   public string? WeenieType { get; set; }
   [JsonProperty("gateClass")]
   public string? GateClass { get; set; }
   [JsonProperty("destination")]
   public string? Destination { get; set; }
   [JsonProperty("count")]
   public int Count { get; set; }
   [JsonProperty("landedCount")]
   public int LandedCount { get; set; }
   /// <summary>
   /// Counts per transition label; the tally records "?" for pokes that have none.
   /// </summary>
   [JsonProperty("transitions")]
   public Dictionary<string, int> Transitions { get; set; } = [];
   /// <summary>
   /// Counts per evidence tag; a poke with several tags adds to several entries.
   /// </summary>
   [JsonProperty("evidence")]
   public Dictionary<string, int> Evidence { get; set; } = [];
   /// <summary>
   /// Pokes without a reported verdict don't enter either total.
   /// </summary>
   [JsonProperty("verdictAgree")]
   public int VerdictAgree { get; set; }
   [JsonProperty("verdictDisagree")]
   public int VerdictDisagree { get; set; }
   /// <summary>
   /// Name from the most recent poke; null when that poke had no result.
   /// </summary>
   [JsonProperty("lastItemName")]
   public string? LastItemName { get; set; }
   /// <summary>
   /// Copies both dictionaries into new instances, so changes to a clone never reach the row the
   /// tally keeps updating.
   /// </summary>
   public InspectSummaryRow Clone()
   {
      return new InspectSummaryRow
      {
         WeenieType = WeenieType,
         GateClass = GateClass,
         Destination = Destination,
         Count = Count,
         LandedCount = LandedCount,
         Transitions = new Dictionary<string, int>(Transitions),
         Evidence = new Dictionary<string, int>(Evidence),
         VerdictAgree = VerdictAgree,
         VerdictDisagree = VerdictDisagree,
         LastItemName = LastItemName
      };
   }
}

/*
 * Accumulates inspect pokes into rows keyed by weenie type, gate class and destination, with "?"
 * standing in for any part missing from the poke's result. Record updates a row's counts in place,
 * Rows returns sorted copies, and Reset clears both the rows and the running total.
 */
using System.Collections.Generic;
using System.Linq;

namespace Scooper.Core;

/// <summary>
/// Server-side inspect-mode tally: count plus transition and evidence
/// tallies per weenie-type / gate-class / destination bucket, sorted
/// (disagreeing verdicts descending, then count descending) so the wire
/// payload arrives ordered.
/// </summary>
internal sealed class InspectTally
{
   private readonly Dictionary<string, InspectSummaryRow> rows = [];
   private int total;
   public int Total() => total;
   private void SetTotal(int value) => total = value;
   public void Record(InspectPoke poke)
   {
      SetTotal(Total() + 1);
      PokeResult? result = poke.Result;
      string weenieType = result?.WeenieType ?? "?";
      string gateClass = result?.GateClass ?? "?";
      string destination = result?.Destination ?? "?";
      // For example, a result with types A and B but no gate class keys as A|?|B, and every poke
      // without a result shares ?|?|?.
      string key = $"{weenieType}|{gateClass}|{destination}";
      if (!rows.TryGetValue(key, out InspectSummaryRow? row))
      {
         row = new InspectSummaryRow
         {
            WeenieType = weenieType,
            GateClass = gateClass,
            Destination = destination
         };
         rows[key] = row;
      }
      // Total counts every poke, so it equals the sum of all row counts until Reset.
      row.Count++;
      if (poke.Landed)
      {
         row.LandedCount++;
      }
      Increment(row.Transitions, poke.Transition ?? "?");
      foreach (string tag in poke.EvidenceTags)
      {
         Increment(row.Evidence, tag);
      }
      {
         bool? verdict = poke.VerdictAgrees;
         // True counts as agreement, false as disagreement, and null adds to neither total.
         if (verdict.GetValueOrDefault())
         {
            row.VerdictAgree++;
         }
         else
         {
            verdict = poke.VerdictAgrees;
            bool disagrees = false;
            if (verdict.GetValueOrDefault() == disagrees & verdict.HasValue)
            {
               row.VerdictDisagree++;
            }
         }
         // Overwritten on every poke, and set to null when the poke had no result.
         row.LastItemName = result?.ItemName;
      }
   }
   public IReadOnlyList<InspectSummaryRow> Rows()
   {
      // Returns clones, so callers cannot change the live rows; rows tied on both sort keys keep
      // the dictionary's enumeration order.
      return rows.Values.OrderByDescending(r => r.VerdictDisagree).ThenByDescending(r => r.Count).Select(r => r.Clone()).ToList();
   }
   public void Reset()
   {
      rows.Clear();
      SetTotal(0);
   }
   private static void Increment(Dictionary<string, int> counts, string key)
   {
      // An absent key starts at 1.
      counts[key] = counts.TryGetValue(key, out int current) ? (current + 1) : 1;
   }
}

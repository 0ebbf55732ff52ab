/*
 * Checks a rule's ticked location conditions against the current LocationFacts and builds text
 * explaining the result. Passes and Explain share the private Matches, so the verdict and the
 * explanation cannot disagree.
 */
using System.Collections.Generic;
using Scooper.Configuration;

namespace Scooper.Engine {
    internal static class LocationGate {
        internal static bool Passes(Rule rule, LocationFacts facts) {
            return Matches(rule, facts, out _);
        }

        internal static string Describe(LocationFacts facts) {
            var names = new List<string>(2);
            if (facts.InTown) {
                names.Add("InTown");
            }
            if (facts.OutOfTown) {
                names.Add("OutOfTown");
            }
            if (facts.InQuest) {
                names.Add("InQuest");
            }
            if (facts.InExplorer) {
                names.Add("InExplorer");
            }
            // An all-false Unknown value renders as "unknown".
            return names.Count != 0 ? string.Join(",", names) : "unknown";
        }

        internal static bool ShouldReevaluate(LocationFacts current, LocationFacts previous) {
            // A change into an all-false state, such as a failed capture, does not trigger
            // re-evaluation.
            return current != previous && (current.InTown || current.OutOfTown || current.InQuest || current.InExplorer);
        }

        internal static string Explain(Rule rule, LocationFacts facts, out bool passed) {
            passed = Matches(rule, facts, out var reason);
            var ticked = TickedConditions(rule);
            // A pass with no reason means the rule ticks no condition. In that case the text reads
            // "pass (no restriction)".
            var verdict = passed ? "pass (" + (reason ?? "no restriction") + ")" : "FAIL";
            return $"location: here={Describe(facts)}; ticked={((ticked.Count == 0) ? "none" : string.Join(",", ticked))} -> {verdict}";
        }

        private static List<string> TickedConditions(Rule rule) {
            var names = new List<string>(4);
            if (rule.Condition_InTown) {
                names.Add("InTown");
            }
            if (rule.Condition_OutOfTown) {
                names.Add("OutOfTown");
            }
            if (rule.Condition_InQuest) {
                names.Add("InQuest");
            }
            if (rule.Condition_InExplorer) {
                names.Add("InExplorer");
            }
            return names;
        }

        private static bool Matches(Rule rule, LocationFacts facts, out string? reason) {
            reason = null;
            // Ticked conditions are alternatives, so any single one that holds is enough. A rule
            // that ticks none passes everywhere.
            if (!(rule.Condition_InTown || rule.Condition_OutOfTown || rule.Condition_InQuest || rule.Condition_InExplorer)) {
                return true;
            }
            // The order sets which reason is reported when several conditions match; InTown wins
            // first.
            if (rule.Condition_InTown && facts.InTown) {
                reason = "InTown";
            } else if (rule.Condition_OutOfTown && facts.OutOfTown) {
                reason = "OutOfTown";
            } else if (rule.Condition_InQuest && facts.InQuest) {
                reason = "InQuest";
            } else if (rule.Condition_InExplorer && facts.InExplorer) {
                reason = "InExplorer";
            }
            return reason != null;
        }
    }
}

/*
 * Turns an Item into plain multi-line hover text by appending sections to one string in a fixed
 * order. A section is skipped when its data is missing, except effects, where a null list adds a
 * notice instead. Free text is wrapped by GetIndentedTextWithNewLines near 50 characters, with
 * continuation lines indented four spaces. Markup tags are stripped as the last step.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CalroZo.Trove.Common.Models;

public static class ItemTextHoverFormatter {
    public static string Format(Item item) {
        if (item == null)
            return null;

        // Only weapons map their subtype through ItemDisplayNames.WeaponType; other item types
        // show the stored subtype as is.
        var itemSubType = string.Equals(item.ItemType, "Weapon", StringComparison.OrdinalIgnoreCase)
            ? ItemDisplayNames.WeaponType(item.ItemSubType)
            : item.ItemSubType;
        var text = $"{item.Name}\n{itemSubType}\n";


        if (item.EquipsTo?.Count > 0) {
            text += $"Equips to: {string.Join(", ", item.EquipsTo)}\n";
        }

        // sentience
        if (item.SentienceDetails?.AcceptsSentience == true || item.SentientXp != null || item.IsMinorArtifact == true) {
            // XP falls back from SentienceDetails to SentientXp to 0. A minor artifact shows its
            // XP line even at 0, while any other item with 0 XP gets only the Accepts Sentience
            // line.
            var xp = item.SentienceDetails?.Experience ?? item.SentientXp ?? 0;
            if (xp != 0 || item.IsMinorArtifact == true) {
                text += $"Sentience: (XP: {xp})\n";
            } else {
                // Only show Accepts Sentience if not already shown from XP
                text += $"Accepts Sentience\n";
            }
        }

        // proficiency
        if (string.Equals(item.ItemType, "Weapon", StringComparison.OrdinalIgnoreCase) && item.Proficiency is not null) {
            text += $"{item.Proficiency} Weapon Proficiency\n";
        }

        if (item.MinimumLevel != null && item.MinimumLevel.HasValue) {
            text += $"Minimum Level: {item.MinimumLevel}\n";
        }

        if (item.AugmentLevel != null && item.AugmentLevel.HasValue) {
            text += $"Augment Level: {item.AugmentLevel}\n";
        }

        if (item.Binding.HasValue) {
            text += $"{item.Binding}";
            if (item.BindingDetails?.BindsOnAcquire == true) {
                text += " (from Acquisition)";
            }

            text += "\n";
        }

        // weapon damage data
        if (string.Equals(item.ItemType, "Weapon", StringComparison.OrdinalIgnoreCase)) {
            var weapon = item.WeaponDetails;
            text += "Damage: ";
            // The multiplier is printed with two decimals only when it is not 1, and goes right
            // before the brackets: 1.5, 1d8 and bonus 3 give Damage: 1.50[1d8] + 3.
            var multiplier = weapon?.BaseDamageDiceMultiplier ?? 1.0D;
            if (multiplier != 1) {
                text += multiplier.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            }

            var rawDamageExpression = weapon?.RawDamageExpression;
            var enhancementBonus = weapon?.EnhancementBonus ?? 0;
            text += $"[{rawDamageExpression}]";
            if (enhancementBonus != 0) {
                text += $" + {enhancementBonus}";
            }

            var damageTypes = ItemDisplayNames.DamageTypes(weapon?.DamageTypes).ToList();
            if (damageTypes.Count > 0) {
                text += $" {string.Join(", ", damageTypes)}";
            }

            text += "\n";

            // Each range point is 5 percent of a d20, so range 3 gives (%15) 18-20. A null range
            // counts as 1 and gives (%5) 20, and a null multiplier counts as 2.
            var criticalThreatRange = weapon?.CriticalThreatRange ?? 1;
            var criticalMultiplier = weapon?.CriticalMultiplier ?? 2;
            var criticalRollText = criticalThreatRange == 1 ? "20" : $"{21 - criticalThreatRange}-20";
            text += $"Critical Roll: (%{criticalThreatRange * 5}) {criticalRollText} / x{criticalMultiplier}\n";
        }

        if (item.Effects != null) {
            foreach (var effect in item.Effects.Where(e => e.Name != null)) {
                var effectText = $"- {effect.Name}";
                if (effect.Description != null) {
                    effectText += $": {effect.Description}";
                }

                text += $"{GetIndentedTextWithNewLines(effectText, 50)}\n";
            }
        } else {
            text +=
                $"\n--< Missing Effects.  You need to hover over the item to get these effects >---\n";
        }

        if (item.ClickySpell != null) {
            text += $"\nSpell: {item.ClickySpell.SpellName} CL: {item.ClickySpell.CasterLevel}";
            if (item.ClickySpell.SpellDescription != null) {
                // Splits on the two-character sequence backslash-n, not on a real newline, so
                // escaped breaks in stored text become separate wrapped lines.
                text +=
                    $"\n{string.Join("\n", item.ClickySpell.SpellDescription.Split("\\n").Select(line => GetIndentedTextWithNewLines(line, 50)))}\n";
            } else {
                text += "\n";
            }
        }

        if (item.AugmentSlots?.Count > 0) {
            text += $"Augments:\n";
            var augmentText = string.Empty;
            foreach (var slot in item.AugmentSlots) {
                augmentText = $"- {slot.Name}: {slot?.Effect?.Name ?? "Empty"}";
                if (slot.Effect?.Description != null) {
                    augmentText += $": {slot.Effect.Description}";
                }

                text +=
                    $"{string.Join("\n", augmentText.Split("\\n").Select(line => GetIndentedTextWithNewLines(line, 50)))}" +
                    $"\n";
            }
        }

        if (item.Filigrees?.Count > 0) {
            text += $"Filigree:\n";
            var filigreeText = string.Empty;
            foreach (var filigree in item.Filigrees) {
                filigreeText = $"- {filigree.Name}";
                if (filigree.Description != null) {
                    filigreeText += $": {filigree.Description}";
                }

                text +=
                    $"{string.Join("\n", filigreeText.Split("\\n").Select(line => GetIndentedTextWithNewLines(line, 50)))}" +
                    $"\n";
            }
        }

        if (item.Description != null) {
            text +=
                $"{string.Join("\n", item.Description.Split("\\n").Select(line => GetIndentedTextWithNewLines(line, 50)))}";
        }

        if (item.IsMinorArtifact == true) {
            text += $"\nMinor Artifact";
        }

        // Tags such as <b>, </b> or ones with an =#value part are removed only when a closing-tag
        // marker is present; text with opening tags alone is returned as is.
        return text.Contains("</")
            ? Regex.Replace(text, @"<\/?\w+=?#?\w*>", "")
            : text;
    }

    private static string GetIndentedTextWithNewLines(string value = "", int charactersToWrapAt = 50,
                                                      int maxLength = 5000) {
        if (string.IsNullOrWhiteSpace(value))
            return "";
        // A single Replace pass shortens longer runs of spaces rather than collapsing them, so
        // Split can still yield empty words.
        value = value.Replace("  ", " ");
        var lines = value.Split(' ');
        var sb = new StringBuilder();
        var temp = new StringBuilder();
        foreach (var line in lines) {
            // temp holds the current line's length, and a word joins that line only while the
            // length plus the word plus one space stays below the limit. At 45 with a 4-letter
            // word, 50 is not below 50, so the word starts a new line indented four spaces. A word
            // containing a newline always starts a new line.
            if ((temp.Length + line.Length + 1) < charactersToWrapAt
                && !line.Contains('\n')) {
                sb.AppendFormat(" {0}", line);
                temp.AppendFormat(" {0}", line);
            } else {
                temp.Clear();
                sb.AppendFormat("{0}    {1}", Environment.NewLine, line);
                temp.AppendFormat(" {0}", line);
            }
        }

        // The cut path skips the trim below, so its leading space stays.
        if (sb.Length > maxLength) {
            return sb.ToString().Substring(0, maxLength) + " ...";
        }

        // Trimming drops the space before the first word, or the newline and indent if that word
        // itself wrapped.
        return sb.ToString().TrimStart().TrimEnd();
    }
}

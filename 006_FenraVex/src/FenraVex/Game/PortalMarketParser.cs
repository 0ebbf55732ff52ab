/*
 * Turns a tree of UIValue nodes into display models: bonus offers, collection costs, scroller
 * offers and a weapon damage figure. Every parser first walks the tree with FindAll, which gathers
 * nodes whose key is in a given set and, at a group node, descends only into its two known
 * children. Values are then read from each match through Child, ChildText and ChildInt. All three
 * pass text through Scrub, so markup, "**" and stray spacing never reach the models. Missing nodes
 * give null, zero or an empty list rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenraVex.Models;
using FenraVex.State;

namespace FenraVex.Game
{
    /// <summary>Reads bonus, collection, weapon and scroller details out of a tree of <see cref="UIValue"/> entries.</summary>
    internal static class PortalMarketParser
    {
        /// <summary>
        /// A node with this key is treated as a pair. Collect searches only its GroupFirstKey and
        /// GroupSecondKey children, and ParseBonuses reads a label with this key as label text plus
        /// text key.
        /// </summary>
        internal const uint GroupKey = 43133157u;
        internal const uint GroupFirstKey = 144106225u;
        internal const uint GroupSecondKey = 144106226u;
        internal const uint BonusRootKey = 207323988u;
        internal const uint BonusValueKey = 19152u;
        internal const uint BonusLabelKey = 244899269u;
        internal const uint BonusEntryKey = 73463125u;
        internal const uint BonusEntryKey2 = 228329844u;
        internal const uint PlainBonusEntryKey = 119672900u;
        internal const uint ScrollerEntryKey = 220472940u;
        internal const uint ScrollerCostKey = 18644u;
        internal const uint ScrollerCountKey = 19924u;
        internal const uint ScrollerItemClassKey = 363220u;
        internal const uint CollectionEntryKey = 151282244u;
        internal const uint CollectionCostKey = 89157026u;
        internal const uint CollectionBonusCountKey = 362596u;
        internal const uint WeaponStatKey = 200774787u;
        internal const uint WeaponDamageKey = 78019172u;
        internal const uint PortalCountKey = 1488u;

        /// <summary>
        /// All three entry kinds are gathered in one pass. ParseBonuses tells them apart afterward
        /// by comparing each entry's key with PlainBonusEntryKey.
        /// </summary>
        private static readonly uint[] BonusEntryKeys = new uint[]
        {
            BonusEntryKey, BonusEntryKey2, PlainBonusEntryKey
        };

        /// <summary>
        /// Removes a trailing word "bonus" in any letter case, together with any following "!" or
        /// "." marks and surrounding spaces, so "Fire Bonus!" becomes "Fire".
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex BonusSuffix =
            new System.Text.RegularExpressions.Regex(@"\s*bonus\s*[!.]*\s*$",
                System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches a tag of one to three letters in square brackets at the very end, such as "250
        /// [ab]". ParseCollections uses its presence to set IsCollection and strips it from the
        /// cost.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex ShortTag =
            new System.Text.RegularExpressions.Regex(@"\s*\[[A-Za-z]{1,3}\]\s*$",
                System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant);
        private static readonly System.Text.RegularExpressions.Regex Tags =
            new System.Text.RegularExpressions.Regex(@"<[^>]*>",
                System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant);
        private static readonly System.Text.RegularExpressions.Regex DoubleAsterisk =
            new System.Text.RegularExpressions.Regex(@"\*\*",
                System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant);
        /// <summary>
        /// Matches one or more backslashes followed by n, meaning the literal characters "\n" or
        /// "\\n" in the text, not a real line break.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex EscapedNewline =
            new System.Text.RegularExpressions.Regex(@"\\+n",
                System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant);
        /// <summary>
        /// Only runs of two or more whitespace characters are collapsed. A single tab or newline
        /// between words stays as it is, and one at either edge is removed only by the later Trim.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex Whitespace =
            new System.Text.RegularExpressions.Regex(@"\s{2,}",
                System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant);

        /// <summary>
        /// Returns the direct child stored under key, or null when the node or that child is
        /// missing. It never searches deeper levels.
        /// </summary>
        internal static UIValue Child(UIValue value, uint key)
        {
            if (value is null) return null;
            return value.GetChildren().TryGetValue(key, out UIValue child) ? child : null;
        }

        internal static string ChildText(UIValue value, uint key)
        {
            // Because the text is scrubbed, a child holding only tags or spaces reads as null.
            return Scrub(Child(value, key)?.Text);
        }

        /// <summary>Strips markup tags and "**", turns escaped line breaks into spaces and collapses whitespace.</summary>
        internal static string Scrub(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            // The order matters because tags are removed before whitespace is collapsed, so the
            // gaps they leave get merged: "<b>Fire</b>  **bonus**" loses its tags to give "Fire
            // **bonus**", then its asterisks to give "Fire  bonus", then its double space to give
            // "Fire bonus".
            var result = Tags.Replace(text, string.Empty);
            result = DoubleAsterisk.Replace(result, string.Empty);
            result = EscapedNewline.Replace(result, " ");
            result = Whitespace.Replace(result, " ").Trim();
            // Text that is empty after cleaning returns null, so callers only ever need to check
            // for null.
            return result.Length > 0 ? result : null;
        }

        internal static int? ChildInt(UIValue value, uint key)
        {
            var child = Child(value, key);
            if (child is null) return null;

            // A numeric value is used in preference to text. A double is truncated toward zero, so
            // 12.9 gives 12 and -1.5 gives -1.
            if (child.Value is long whole) return (int)whole;
            if (child.Value is double fraction) return (int)fraction;

            var text = Scrub(child.Text);
            if (text is null) return null;
            // Commas are removed as group separators before parsing, so "1,250" gives 1250. Only a
            // leading sign is allowed, so text with a decimal point or inner spaces yields null.
            return int.TryParse(text.Replace(",", string.Empty, StringComparison.Ordinal), System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out var number) ? number : null;
        }

        internal static List<UIValue> FindAll(UIValue value, uint key)
        {
            return FindAll(value, new uint[] { key });
        }

        /// <summary>
        /// Matches are returned in walk order: depth first, following the enumeration order of each
        /// node's child dictionary.
        /// </summary>
        internal static List<UIValue> FindAll(UIValue value, uint[] keys)
        {
            List<UIValue> found = new List<UIValue>();
            Collect(value, keys, found, 0);
            return found;
        }

        private static void Collect(UIValue value, uint[] keys, List<UIValue> found, int depth)
        {
            // The depth limit ends the walk after 64 levels, so a very deep or cyclic tree stops
            // instead of recursing without end.
            if (value is null || depth > 64) return;

            // A matching node is taken whole and not searched further, so a match nested inside
            // another match is never returned separately.
            if (value.Key.HasValue && System.Array.IndexOf(keys, value.Key.Value) >= 0)
            {
                found.Add(value);
                return;
            }

            // When GroupKey is itself one of the keys, the match check above wins. Otherwise a
            // group node is searched only through its two known children, and any other children
            // it has are skipped.
            if (value.Key == GroupKey)
            {
                Collect(Child(value, GroupFirstKey), keys, found, depth + 1);
                Collect(Child(value, GroupSecondKey), keys, found, depth + 1);
                return;
            }

            foreach (var child in value.GetChildren().Values)
                Collect(child, keys, found, depth + 1);
        }

        internal static List<SlarcanaBonus> ParseBonuses(UIValue value)
        {
            List<SlarcanaBonus> bonuses = new List<SlarcanaBonus>();

            // Only the subtree under BonusRootKey is searched; without that child the result is
            // empty.
            UIValue root = Child(value, BonusRootKey);
            if (root is null) return bonuses;
            foreach (UIValue entry in FindAll(root, BonusEntryKeys))
            {
                UIValue label = Child(entry, BonusLabelKey);
                string newBonusLabel = null, textKey = null;
                if (label != null)
                {
                    // A grouped label yields both label text from its first child and a text key
                    // from its second. A plain label sets only NewBonusLabel and leaves TextKey
                    // null.
                    if (label.Key == GroupKey)
                    {
                        newBonusLabel = Scrub(Child(label, GroupFirstKey)?.Text);
                        textKey = Scrub(Child(label, GroupSecondKey)?.Text);
                    }
                    else newBonusLabel = Scrub(label.Text);
                }

                // Every entry kind except the plain one is flagged for yellow display.
                bool useYellow = entry.Key != PlainBonusEntryKey;

                // NewBonus is null when the entry has no readable value child, so a bonus can
                // carry a label without an amount.
                bonuses.Add(new SlarcanaBonus
                {
                    NewBonusLabel = newBonusLabel,
                    NewBonus = ChildInt(entry, BonusValueKey),
                    TextKey = textKey,
                    UseYellow = useYellow
                });
            }

            return bonuses;
        }

        internal static List<Slarcana> ParseCollections(UIValue value)
        {
            List<Slarcana> collections = new List<Slarcana>();
            if (value is null) return collections;

            foreach (UIValue entry in FindAll(value, CollectionEntryKey))
            {
                string cost = Scrub(Child(entry, CollectionCostKey)?.Text);
                // Entries whose cost is missing or blank are skipped, so the list can be shorter
                // than the number of entries found.
                if (cost is null) continue;
                // For example, a cost of "250 [ab]" gives Cost "250" with IsCollection true, while
                // "250" alone gives IsCollection false.
                bool isCollection = ShortTag.IsMatch(cost);
                collections.Add(new Slarcana
                {
                    Cost = ShortTag.Replace(cost, string.Empty).Trim(),
                    BonusCount = ChildInt(entry, CollectionBonusCountKey),
                    IsCollection = isCollection
                });
            }

            return collections;
        }

        internal static bool HasText(UIValue value, uint key)
        {
            // Returns true only when the child exists and still has visible text after scrubbing.
            var text = Scrub(Child(value, key)?.Text);
            return text != null;
        }

        internal static string ChildTextWithoutBonus(UIValue value, uint key)
        {
            var text = ChildText(value, key);
            if (text is null) return null;
            // For example, "Fire bonus!" gives "Fire", while text that is only "Bonus" leaves
            // nothing behind and returns null.
            var result = BonusSuffix.Replace(text, string.Empty).Trim();
            return result.Length > 0 ? result : null;
        }

        internal static double? ParseWeaponDamage(UIValue value, uint key)
        {
            // Takes the first WeaponStatKey node found under the child at key, then that node's
            // damage child. Any missing step yields null, because FindAll returns an empty list
            // for a null start and Child accepts null.
            UIValue damage = Child(FindAll(Child(value, key), WeaponStatKey).FirstOrDefault(), WeaponDamageKey);
            if (damage is null) return null;

            double amount;
            // Only numeric values count, and damage given as text returns null. The amount is
            // rounded to two places, so 12.3456 gives 12.35.
            if (damage.Value is double fraction) amount = fraction;
            else if (damage.Value is long whole) amount = whole;
            else return null;

            return Math.Round(amount, 2);
        }

        internal static List<Scroller> ParseScrollers(UIValue value)
        {
            List<Scroller> scrollers = new List<Scroller>();
            if (value is null) return scrollers;
            // Cost and count are read as hexadecimal text, each falling back to 0 when missing or
            // unreadable.
            foreach (UIValue entry in FindAll(value, ScrollerEntryKey))
                scrollers.Add(new Scroller
                {
                    Cost = ParseHex(entry, ScrollerCostKey),
                    Count = ParseHex(entry, ScrollerCountKey),
                    ItemClass = ChildText(entry, ScrollerItemClassKey)
                });

            return scrollers;
        }

        /// <summary>Reads a child's text as a hexadecimal number, with or without a "0x" prefix.</summary>
        private static uint ParseHex(UIValue value, uint key)
        {
            var text = Scrub(Child(value, key)?.Text);
            if (text is null) return 0;

            // NumberStyles.HexNumber does not accept a "0x" prefix, so it is removed first; this
            // lets both "0x1F" and "1F" give 31.
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) text = text[2..];

            return ulong.TryParse(text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out var number) ? (uint)number : 0;
        }
    }
}

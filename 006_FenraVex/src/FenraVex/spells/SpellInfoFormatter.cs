/*
 * Expands templated text made of literal runs, numbered properties such as {0} or ^{1}, and select
 * blocks such as #1:{he[M]|she[F]}. Each property is resolved through a callback that returns its
 * text and an optional number. A bracketed key list at the end of that text, plus derived keys for
 * the value 1, for non-negative values and for a blank result, is stored on the token and indexed
 * by the token's select number. Each select block then picks the choice whose bracketed conditions
 * best match the keys of the property that shares its number.
 */
using System.Globalization;
using System.Text;

namespace FenraVex.spells
{
    /// <summary>
    /// Result of a placeholder callback: the text to insert, which may end in a [keys] list, and an
    /// optional number that FormatPlaceholderValue prefers over parsing the text.
    /// </summary>
    internal sealed class PlaceholderString
    {
        private readonly string value;
        private readonly long? numericValue;

        public PlaceholderString(string value, long? numericValue)
        {
            this.value = value;
            this.numericValue = numericValue;
        }

        public string Value() => this.value;

        public long? NumericValue() => this.numericValue;
    }

    internal enum SpellInfoToken
    {
        Literal,
        Property,
        Select
    }

    internal static class SpellInfoFormatter
    {
        /// <summary>
        /// One parsed token. Literal tokens use only Text. Property tokens get PlaceholderId, the
        /// case flags and SelectValue when parsed, and Text and SelectKeys after the callback.
        /// Select tokens use SelectValue and SelectStrings.
        /// </summary>
        private sealed class SpellInfoPlaceholder
        {
            public SpellInfoToken Type;
            public string Text;
            public int PlaceholderId;
            public bool Capitalize;
            public bool LowerCase;
            /// <summary>
            /// Number from an optional #n: prefix, or 0 without one. A property and a select with
            /// the same number are linked, and a negative number hides the property's own text.
            /// </summary>
            public int SelectValue;
            public string SelectKeys;
            public List<string> SelectStrings;
        }

        /// <summary>
        /// The first pass resolves every property so that all select keys exist before any select
        /// renders, even a select written before its property. The second pass concatenates the
        /// output.
        /// </summary>
        public static string FormatStringInfoString(
            string source,
            Func<int, PlaceholderString> placeholderFunc)
        {
            if (source == null)
                return null;

            bool containsPlaceholder;
            var placeholders = ParseSpellInfoString(source, out containsPlaceholder);
            var selectValues = new Dictionary<int, SpellInfoPlaceholder>();

            foreach (SpellInfoPlaceholder placeholder in placeholders)
            {
                if (placeholder.Type != SpellInfoToken.Property)
                    continue;

                PlaceholderString result = placeholderFunc(placeholder.PlaceholderId);
                // A null callback result becomes empty text, so parsed is "" and
                // FormatPlaceholderValue yields the key string "b".
                SplitSelectString(result?.Value() ?? string.Empty, true, out string parsed, out string selectKeys);
                placeholder.Text = parsed;
                placeholder.SelectKeys = FormatPlaceholderValue(result, parsed, selectKeys);

                // Only the first property with a given select number becomes that number's
                // reference. Later ones with the same number still render but do not affect
                // selects.
                if (!selectValues.ContainsKey(placeholder.SelectValue))
                    selectValues.Add(placeholder.SelectValue, placeholder);
            }

            StringBuilder builder = new StringBuilder(source.Length);
            foreach (SpellInfoPlaceholder placeholder in placeholders)
            {
                switch (placeholder.Type)
                {
                    case SpellInfoToken.Literal:
                        builder.Append(placeholder.Text);
                        break;
                    case SpellInfoToken.Property:
                        builder.Append(FormatPlaceholderFunction(placeholder));
                        break;
                    case SpellInfoToken.Select:
                        builder.Append(GetSelectString(placeholder, selectValues));
                        break;
                }
            }

            string text = builder.ToString();
            // Cleanup runs only when the parser saw a select, a case marker or a nonzero select
            // number, so plain {n} substitution keeps its spacing.
            return !containsPlaceholder ? text : DoubleSpaceCheck(text);
        }

        /// <summary>
        /// Gathers literal characters into a buffer that is flushed as one Literal token before
        /// each recognized placeholder and at the end.
        /// </summary>
        private static List<SpellInfoPlaceholder> ParseSpellInfoString(
            string source,
            out bool containsPlaceholderOrSelect)
        {
            containsPlaceholderOrSelect = false;
            List<SpellInfoPlaceholder> placeholders = new List<SpellInfoPlaceholder>();
            StringBuilder literalBuilder = new StringBuilder();

            int i = 0;
            while (i < source.Length)
            {
                char current = source[i];

                // A backslash and the character after it are copied together, backslash included,
                // so an escaped '{' or '#' never starts a placeholder. A backslash as the last
                // character is copied alone below.
                if (current == '\\' && i + 1 < source.Length)
                {
                    literalBuilder.Append(current).Append(source[i + 1]);
                    i += 2;
                    continue;
                }

                bool looksLikePlaceholder = current == '#' || current == '^' || current == '@' || current == '{';
                if (looksLikePlaceholder)
                {
                    if (TryParsePlaceholder(source, i, out SpellInfoPlaceholder placeholder, out int end))
                    {
                        if (literalBuilder.Length > 0)
                        {
                            placeholders.Add(new SpellInfoPlaceholder
                            {
                                Type = SpellInfoToken.Literal,
                                Text = literalBuilder.ToString()
                            });
                            literalBuilder.Clear();
                        }

                        placeholders.Add(placeholder);
                        if (placeholder.Type == SpellInfoToken.Select ||
                            placeholder.Capitalize ||
                            placeholder.LowerCase ||
                            placeholder.SelectValue != 0)
                            containsPlaceholderOrSelect = true;

                        i = end;
                        continue;
                    }

                    // A '{{' that did not parse is copied literally through the next '}}', or to
                    // the end of the source if none follows, so nothing inside it is scanned.
                    if (current == '{' && i + 1 < source.Length && source[i + 1] == '{')
                    {
                        int closingDoubleBrace = source.IndexOf("}}", i + 2, StringComparison.Ordinal);
                        int copyEnd = closingDoubleBrace < 0 ? source.Length : closingDoubleBrace + 2;
                        literalBuilder.Append(source, i, copyEnd - i);
                        i = copyEnd;
                        continue;
                    }
                }

                literalBuilder.Append(current);
                i++;
            }

            if (literalBuilder.Length > 0)
                placeholders.Add(new SpellInfoPlaceholder
                {
                    Type = SpellInfoToken.Literal,
                    Text = literalBuilder.ToString()
                });

            return placeholders;
        }

        /// <summary>
        /// Recognizes [#n:][^ or @]{body}. A body of digits becomes a Property with that id. Any
        /// other body becomes a Select only with a #n: prefix or an unescaped '|', and never with a
        /// case marker. On success, end is just past the closing brace. For example, "^{2}" is
        /// property 2 capitalized, "{a|b}" is a select numbered 0, and "{abc}" fails and stays
        /// literal.
        /// </summary>
        private static bool TryParsePlaceholder(
            string source,
            int start,
            out SpellInfoPlaceholder placeholder,
            out int end)
        {
            placeholder = null;
            end = start;
            int index = start;
            int selectValue = 0;
            bool hasExplicitSelect = false;

            if (source[index] == '#')
            {
                // A leading '-' is allowed, so "#-1:" gives -1. No digits, or digits not followed
                // by ':', reject the whole placeholder.
                int selectStart = index + 1;
                if (selectStart < source.Length && source[selectStart] == '-')
                    selectStart++;

                int selectEnd = selectStart;
                while (selectEnd < source.Length && char.IsDigit(source[selectEnd]))
                    selectEnd++;

                if (selectEnd == selectStart || selectEnd >= source.Length || source[selectEnd] != ':')
                    return false;

                // The span starts just after '#' and so includes the sign. A digit run too large
                // for an int fails TryParse and rejects the placeholder.
                if (!int.TryParse(source.AsSpan(index + 1, selectEnd - index - 1), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out selectValue))
                    return false;

                hasExplicitSelect = true;
                index = selectEnd + 1;
            }

            bool capitalize = false;
            bool lowerCase = false;
            if (index < source.Length)
            {
                if (source[index] == '^')
                {
                    capitalize = true;
                    index++;
                }
                else if (source[index] == '@')
                {
                    lowerCase = true;
                    index++;
                }
            }

            if (index >= source.Length || source[index] != '{')
                return false;

            // A body starting with '{{' is left to the caller's double-brace copy.
            if (index + 1 < source.Length && source[index + 1] == '{')
                return false;

            // A '}' preceded by a backslash does not close the body, and a '{' inside the body
            // rejects it.
            int closingBrace = FindUnescaped(source, '}', index + 1);
            if (closingBrace < 0)
                return false;

            string inside = source.Substring(index + 1, closingBrace - index - 1);
            if (inside.IndexOf('{') >= 0)
                return false;

            end = closingBrace + 1;

            // Only ASCII digits count, so "{-1}" and "{ 1}" are not properties.
            if (inside.Length > 0 && IsNumeric(inside))
            {
                placeholder = new SpellInfoPlaceholder
                {
                    Type = SpellInfoToken.Property,
                    SelectValue = selectValue,
                    Capitalize = capitalize,
                    LowerCase = lowerCase,
                    PlaceholderId = int.Parse(inside, CultureInfo.InvariantCulture)
                };
                return true;
            }

            if (capitalize || lowerCase || (!hasExplicitSelect && FindUnescaped(inside, '|', 0) < 0))
                return false;

            placeholder = new SpellInfoPlaceholder
            {
                Type = SpellInfoToken.Select,
                SelectValue = selectValue,
                SelectStrings = SplitChoices(inside)
            };
            return true;
        }

        /// <summary>
        /// A negative select number suppresses the text while its keys still drive selects. '^'
        /// upper-cases only the first character, while '@' lower-cases all of it.
        /// </summary>
        private static string FormatPlaceholderFunction(SpellInfoPlaceholder placeholder)
        {
            if (placeholder.SelectValue < 0 || string.IsNullOrEmpty(placeholder.Text))
                return string.Empty;

            if (placeholder.Capitalize)
                return char.ToUpperInvariant(placeholder.Text[0]) + placeholder.Text.Substring(1);

            if (placeholder.LowerCase)
                return placeholder.Text.ToLowerInvariant();

            return placeholder.Text;
        }

        /// <summary>
        /// Looks up the reference property by select number, falling back from 0 to -1 so that
        /// "{he[M]|she[F]}" can follow a hidden "#-1:{0}". With no reference the result is empty. A
        /// choice with no keys or with empty brackets scores 1. A choice with keys that match
        /// nothing scores 0 and is never picked. Ties go to the later choice.
        /// </summary>
        private static string GetSelectString(SpellInfoPlaceholder placeholder, Dictionary<int, SpellInfoPlaceholder> selectValues)
        {
            if (!selectValues.TryGetValue(placeholder.SelectValue, out SpellInfoPlaceholder reference) &&
                (placeholder.SelectValue != 0 || !selectValues.TryGetValue(-1, out reference)))
                return string.Empty;

            string output = string.Empty;
            int bestScore = -1;
            foreach (string choice in placeholder.SelectStrings)
            {
                bool hasConditions = SplitSelectString(choice, false, out string text, out string keys);
                // With reference keys "mnM1+" and choices "he[M]", "she[F]" and "they", the scores
                // are 2, 0 and 1, so "he" wins. With "fnF+", "she" wins.
                int score = hasConditions && keys.Length > 0 ? CountMatching(reference.SelectKeys, keys) : 1;
                if (score >= bestScore && score > 0)
                {
                    bestScore = score;
                    // A conditional choice keeps any trailing spaces before its '[', while an
                    // unconditional one is trimmed on both sides.
                    output = hasConditions ? text.TrimStart() : text.Trim();
                }
            }

            return output;
        }

        /// <summary>
        /// Each character of b found in a scores 2, and each "!x" pair scores 2 when x is absent
        /// from a. A lone trailing '!' is looked up as an ordinary character. For example, a =
        /// "mnM1+" and b = "M!1" gives 2 + 0 = 2.
        /// </summary>
        internal static int CountMatching(string a, string b)
        {
            int count = 0;
            for (int i = 0; i < b.Length; i++)
            {
                if (b[i] == '!' && i + 1 < b.Length)
                {
                    i++;
                    if (a.IndexOf(b[i]) < 0)
                        count += 2;
                    continue;
                }

                if (a.IndexOf(b[i]) >= 0)
                    count += 2;
            }
            return count;
        }

        /// <summary>
        /// 'M' expands to "mnM" and 'F' to "fnF", spaces are dropped and other characters pass
        /// through. Then '1' is added for the value 1, '+' for any value of at least 0, and 'b' for
        /// a null or empty result. For example, "3" gives "+", "1" with keys "M" gives "mnM1+", and
        /// "-2" gives "".
        /// </summary>
        internal static string FormatPlaceholderValue(PlaceholderString result, string parsed, string selectKeys)
        {
            StringBuilder builder = new StringBuilder();
            foreach (char character in selectKeys)
            {
                if (character == 'M')
                    builder.Append("mnM");
                else if (character == 'F')
                    builder.Append("fnF");
                else if (character != ' ')
                    builder.Append(character);
            }

            long? numericValue = result?.NumericValue();
            // The callback's number wins. Otherwise the whole text must parse as a long, so "2.5"
            // or "3 feet" adds no numeric keys.
            if (!numericValue.HasValue && long.TryParse(parsed, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long parsedValue))
                numericValue = parsedValue;

            if (numericValue.HasValue)
            {
                if (numericValue.Value == 1)
                    builder.Append('1');

                if (numericValue.Value >= 0)
                    builder.Append('+');
            }

            if (string.IsNullOrEmpty(result?.Value()))
                builder.Append('b');

            return builder.ToString();
        }

        /// <summary>
        /// Splits at the first unescaped '['. The keys run to the next unescaped ']', or to the end
        /// if it is unclosed, and anything after ']' is dropped. With no '[', the method returns
        /// false and the keys are empty.
        /// </summary>
        private static bool SplitSelectString(string source, bool trimTrailing, out string text, out string keys)
        {
            int start = FindUnescaped(source, '[', 0);
            if (start < 0)
            {
                text = source;
                keys = string.Empty;
                return false;
            }

            int end = FindUnescaped(source, ']', start + 1);
            keys = end < 0 ? source.Substring(start + 1) : source.Substring(start + 1, end - start - 1);
            text = source.Substring(0, start);

            if (trimTrailing)
                text = text.TrimEnd();

            return true;
        }

        /// <summary>
        /// Splits only on unescaped '|' and keeps empty pieces, so "a||b" gives three choices and
        /// "" gives one empty choice.
        /// </summary>
        private static List<string> SplitChoices(string source)
        {
            List<string> choices = new List<string>();
            int start = 0;
            while (true)
            {
                int separator = FindUnescaped(source, '|', start);
                if (separator < 0)
                {
                    choices.Add(source.Substring(start));
                    return choices;
                }

                choices.Add(source.Substring(start, separator - start));
                start = separator + 1;
            }
        }

        /// <summary>
        /// Skips the character after each backslash, so in "\}" the brace is never found. Returns
        /// -1 when the target is absent.
        /// </summary>
        private static int FindUnescaped(string source, char target, int start)
        {
            for (int i = start; i < source.Length; i++)
            {
                if (source[i] == '\\')
                {
                    i++;
                    continue;
                }

                if (source[i] == target)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Empty input returns true, so TryParsePlaceholder checks the length first.
        /// </summary>
        private static bool IsNumeric(string source)
        {
            foreach (char c in source)
                if (c < '0' || c > '9')
                    return false;
            return true;
        }

        /// <summary>
        /// Drops all leading whitespace and collapses each run of ' ' to one, including a trailing
        /// run. Tabs and newlines are untouched.
        /// </summary>
        private static string DoubleSpaceCheck(string source)
        {
            source = source.TrimStart();
            StringBuilder builder = new StringBuilder(source.Length);
            for (int i = 0; i < source.Length; i++)
                if (source[i] != ' ' || builder.Length <= 0 || builder[builder.Length - 1] != ' ')
                    builder.Append(source[i]);
            return builder.ToString();
        }
    }
}

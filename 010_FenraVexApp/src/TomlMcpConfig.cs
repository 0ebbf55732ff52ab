/*
 * Edits TOML text line by line, without a full parser, to add, replace or remove one entry whose
 * header has two parts, table and name. The text is split into lines, and lines inside multi-line
 * strings are flagged so they are never read as headers or keys. FindEntry records which lines
 * belong to the entry and where a replacement goes. An unclosed multi-line string makes the edit
 * functions return null instead of guessing. Output keeps the input's newline style and ends with
 * a newline.
 */
namespace FenraVex.App;

public static class TomlMcpConfig
{
    private const char DeleteChar = '\u007F';

    /// <summary>
    /// Only checks that every multi-line string is closed; nothing else about the TOML is
    /// validated.
    /// </summary>
    public static bool IsWellFormed(string content)
    {
        bool closed;
        MarkMultilineLines(SplitLines(content), out closed);
        return closed;
    }

    /// <summary>
    /// Finds the header form and also a key named name under a one-part table header; unclosed
    /// multi-line strings make this return false.
    /// </summary>
    public static bool ContainsEntry(string content, string table, string name)
    {
        System.Collections.Generic.List<string> lines = SplitLines(content);
        bool[] inMultiline = MarkMultilineLines(lines, out bool closed);
        if (!closed)
        {
            return false;
        }

        return FindEntry(lines, inMultiline, table, name, null).Found;
    }

    /// <summary>
    /// Removes every line of an existing entry and inserts the freshly built entry where the old
    /// header began, so the entry keeps its place in the file.
    /// </summary>
    public static string SetEntry(string content, string table, string name, System.Collections.Generic.IReadOnlyList<string> bodyLines, string marker)
    {
        string newline = DetectNewline(content);
        System.Collections.Generic.List<string> lines = SplitLines(content);
        bool[] inMultiline = MarkMultilineLines(lines, out bool closed);
        if (!closed)
        {
            return null;
        }

        TomlMcpConfig.EntryLocation location = FindEntry(lines, inMultiline, table, name, marker);
        System.Collections.Generic.List<string> entry = BuildEntry(table, name, bodyLines, marker);
        System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
        for (int index = 0; index < lines.Count; index++)
        {
            // Insertion is checked before removal at each index, so when InsertIndex equals the
            // first removed line, the new entry lands exactly where the old one started.
            if (index == location.InsertIndex)
            {
                result.AddRange(entry);
            }

            if (!location.RemovedLines.Contains(index))
            {
                result.Add(lines[index]);
            }
        }

        // InsertIndex stays -1 when no header matched or when key lines were removed, and the
        // entry is then appended at the end. For example, "a = 1" followed by two blank lines
        // trims to ["a = 1"], gains one blank separator, and then receives the entry; empty
        // content receives the entry alone.
        if (location.InsertIndex < 0)
        {
            TrimTrailingBlankLines(result);
            if (result.Count > 0)
            {
                result.Add(string.Empty);
            }

            result.AddRange(entry);
        }

        return JoinLines(result, newline);
    }

    /// <summary>
    /// Returns null both for malformed content and when nothing matches, so callers can skip
    /// writing; blank lines that followed the entry's header block are dropped with it.
    /// </summary>
    public static string RemoveEntry(string content, string table, string name, string marker)
    {
        string newline = DetectNewline(content);
        System.Collections.Generic.List<string> lines = SplitLines(content);
        bool[] inMultiline = MarkMultilineLines(lines, out bool closed);
        if (!closed)
        {
            return null;
        }

        TomlMcpConfig.EntryLocation location = FindEntry(lines, inMultiline, table, name, marker);
        if (!location.Found)
        {
            return null;
        }

        System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();
        for (int index = 0; index < lines.Count; index++)
        {
            if (!location.RemovedLines.Contains(index) && !location.TrailingBlankLines.Contains(index))
            {
                result.Add(lines[index]);
            }
        }

        // Removing an entry at the end can leave blank lines behind, so trailing blanks are
        // trimmed; an empty result joins to an empty string.
        TrimTrailingBlankLines(result);
        return JoinLines(result, newline);
    }

    /// <summary>
    /// A value with no apostrophe, control character or DEL is wrapped in a fixed delimiter
    /// unchanged. Any other value takes the escaping branch: backslash, double quote, newline,
    /// carriage return and tab get fixed escapes, and other control characters and DEL get a prefix
    /// followed by the code point in a fixed number format. That branch always ends with a double
    /// quote.
    /// </summary>
    public static string QuoteString(string value)
    {
        // A null value returns a fixed literal instead of throwing; FormatKey uses the same
        // literal for an empty key.
        if (value == null)
        {
            return a.aq.쫶쪩();
        }

        bool needsEscaping = false;
        for (int index = 0; index < value.Length; index++)
        {
            char c = value[index];
            if (c == '\'' || c < ' ' || c == '\u007f')
            {
                needsEscaping = true;
                break;
            }
        }

        if (!needsEscaping)
        {
            return a.aq.쫶쫝() + value + a.aq.쫶쫝();
        }

        System.Text.StringBuilder builder = new System.Text.StringBuilder(a.aq.쫶쫔());
        int position = 0;
        for (; position < value.Length; position++)
        {
            char c = value[position];
            if (c == '\\')
            {
                builder.Append(a.aq.쫶쫰());
            }
            else if (c == '"')
            {
                builder.Append(a.aq.쫶쪢());
            }
            else if (c == '\n')
            {
                builder.Append(a.aq.쫶쪝());
            }
            else if (c == '\r')
            {
                builder.Append(a.aq.쫶쫖());
            }
            else if (c == '\t')
            {
                builder.Append(a.aq.쫶쫗());
            }
            else if (c < ' ' || c == '\u007f')
            {
                builder.Append(a.aq.쫶쪸()).Append(((int)c).ToString(a.aq.쫶쫡()));
            }
            else
            {
                builder.Append(c);
            }
        }

        return builder.Append('"').ToString();
    }

    /// <summary>
    /// Scans the lines outside multi-line strings and tracks the latest table header. The first
    /// header whose two parts equal table and name starts the entry, which runs until the next
    /// header that is not a deeper subtable of it. Trailing blank lines in that span are kept in a
    /// separate set, so SetEntry keeps them and RemoveEntry drops them. Keys named name under a
    /// one-part header equal to table are also collected, together with their multi-line
    /// continuation lines.
    /// </summary>
    private static TomlMcpConfig.EntryLocation FindEntry(System.Collections.Generic.List<string> lines, bool[] inMultiline, string table, string name, string marker)
    {
        TomlMcpConfig.EntryLocation location = new TomlMcpConfig.EntryLocation();
        bool hasDottedKeys = false;
        bool headerFound = false;
        System.Collections.Generic.List<string> currentHeader = null;
        for (int line = 0; line < lines.Count; line++)
        {
            if (inMultiline[line])
            {
                continue;
            }

            if (IsTableHeader(lines[line]))
            {
                currentHeader = ParseTableHeader(lines[line]);
                // Only the first matching header is handled; a later header with the same two
                // parts is left where it is.
                if (!headerFound && currentHeader != null && currentHeader.Count == 2 && currentHeader[0] == table && currentHeader[1] == name)
                {
                    headerFound = true;
                    location.Found = true;
                    int start = line;
                    // A marker comment directly above the header belongs to the entry; it is
                    // compared after trimming, so indentation does not matter, and it is skipped
                    // when marker is empty.
                    if (start > 0 && !inMultiline[start - 1] && !string.IsNullOrEmpty(marker) && lines[start - 1].Trim() == marker)
                    {
                        start--;
                    }

                    int next = line + 1;
                    // Lines inside multi-line strings never stop the scan. Example: with table t
                    // and name n, the headers [t.n], [t.n.env] and [t.other] give a span that
                    // passes [t.n.env] as a subtable and stops at [t.other].
                    for (; next < lines.Count && (inMultiline[next] || !IsTableHeader(lines[next]) || IsSubtableOf(lines[next], table, name)); next++)
                    {
                    }

                    int end = next;
                    for (; end > line + 1 && lines[end - 1].Trim().Length == 0; end--)
                    {
                    }

                    for (int removed = start; removed < end; removed++)
                    {
                        location.RemovedLines.Add(removed);
                    }

                    for (int blank = end; blank < next; blank++)
                    {
                        location.TrailingBlankLines.Add(blank);
                    }

                    location.InsertIndex = start;
                }
            }
            else if (currentHeader != null && currentHeader.Count == 1 && currentHeader[0] == table && ParseKey(lines[line]) == name)
            {
                location.Found = true;
                location.RemovedLines.Add(line);
                // Flagged lines that follow the key are the rest of its multi-line string value,
                // so they are removed with it.
                for (int next = line + 1; next < lines.Count && inMultiline[next]; next++)
                {
                    location.RemovedLines.Add(next);
                }

                hasDottedKeys = true;
            }
        }

        // Once any key line was removed, the new entry is appended at the end instead of at a
        // header position, even if a header was also found.
        if (hasDottedKeys)
        {
            location.InsertIndex = -1;
        }

        return location;
    }

    /// <summary>
    /// The marker comes first, so the next FindEntry picks it up as the line just above the header;
    /// both header parts go through FormatKey.
    /// </summary>
    private static System.Collections.Generic.List<string> BuildEntry(string table, string name, System.Collections.Generic.IReadOnlyList<string> bodyLines, string marker)
    {
        System.Collections.Generic.List<string> entry = new System.Collections.Generic.List<string>();
        if (!string.IsNullOrEmpty(marker))
        {
            entry.Add(marker);
        }

        entry.Add(a.aq.쫢() + FormatKey(table) + a.aq.쫶쬋() + FormatKey(name) + a.aq.쫶쫨());
        if (bodyLines != null)
        {
            entry.AddRange(bodyLines);
        }

        return entry;
    }

    /// <summary>
    /// Tracks string state across lines. A line is flagged only when it begins inside a multi-line
    /// string opened by either of two three-character delimiters, so the opening line is not
    /// flagged but the continuation and closing lines are. '#' outside strings ends the scan of
    /// that line, and single-line strings of both quote kinds are skipped, so delimiters or '#'
    /// inside them are ignored. closed is false when a string is still open after the last line.
    /// </summary>
    private static bool[] MarkMultilineLines(System.Collections.Generic.List<string> lines, out bool closed)
    {
        bool[] inMultiline = new bool[lines.Count];
        string delimiter = null;
        for (int line = 0; line < lines.Count; line++)
        {
            inMultiline[line] = delimiter != null;
            string text = lines[line];
            int position = 0;
            while (position < text.Length)
            {
                if (delimiter != null)
                {
                    int end = text.IndexOf(delimiter, position, System.StringComparison.Ordinal);
                    if (end < 0)
                    {
                        break;
                    }

                    position = end + 3;
                    delimiter = null;
                    continue;
                }

                char c = text[position];
                if (c == '#')
                {
                    break;
                }

                if (MatchesAt(text, position, a.aq.쫶쫄()) || MatchesAt(text, position, a.aq.쫶쪥()))
                {
                    delimiter = text.Substring(position, 3);
                    position += 3;
                }
                else if (c == '\'')
                {
                    int close = text.IndexOf('\'', position + 1);
                    position = close < 0 ? text.Length : close + 1;
                }
                else if (c == '"')
                {
                    position++;
                    while (position < text.Length && text[position] != '"')
                    {
                        // A backslash skips the following character, so an escaped quote does not
                        // end the string.
                        position += text[position] == '\\' ? 2 : 1;
                    }

                    position++;
                }
                else
                {
                    position++;
                }
            }
        }

        closed = delimiter == null;
        return inMultiline;
    }

    /// <summary>
    /// The length test comes before the ordinal compare, so a match attempted near the end of the
    /// line never reads past it.
    /// </summary>
    private static bool MatchesAt(string text, int position, string value) => position + value.Length <= text.Length && string.CompareOrdinal(text, position, value, 0, value.Length) == 0;

    /// <summary>
    /// True for headers with three or more parts that start with table and name, such as [t.n.env]
    /// for table t and name n.
    /// </summary>
    private static bool IsSubtableOf(string line, string table, string name)
    {
        System.Collections.Generic.List<string> header = ParseTableHeader(line);
        return header != null && header.Count > 2 && header[0] == table && header[1] == name;
    }

    /// <summary>
    /// This is only a prefix test; ParseTableHeader returns null for lines whose second trimmed
    /// character is '[', and such a header then resets currentHeader to null.
    /// </summary>
    private static bool IsTableHeader(string line) => line.TrimStart().StartsWith(a.aq.쫢(), System.StringComparison.Ordinal);

    /// <summary>
    /// Splits on unquoted dots and trims each part; quoted parts are taken literally, and a
    /// backslash inside double quotes keeps the character after it. Returns null when no ']' is
    /// found. Example: [ "my.tbl" . x ] gives ["my.tbl", "x"].
    /// </summary>
    private static System.Collections.Generic.List<string> ParseTableHeader(string line)
    {
        string text = line.Trim();
        if (text.Length < 3 || text[0] != '[' || text[1] == '[')
        {
            return null;
        }

        System.Collections.Generic.List<string> parts = new System.Collections.Generic.List<string>();
        System.Text.StringBuilder current = new System.Text.StringBuilder();
        bool closed = false;
        for (int index = 1; index < text.Length; index++)
        {
            char c = text[index];
            if (c == ']')
            {
                closed = true;
                break;
            }

            if (c == '.')
            {
                parts.Add(current.ToString().Trim());
                current.Clear();
                continue;
            }

            if (c == '"')
            {
                for (++index; index < text.Length && text[index] != '"'; index++)
                {
                    if (text[index] == '\\')
                    {
                        index++;
                    }

                    if (index < text.Length)
                    {
                        current.Append(text[index]);
                    }
                }

                continue;
            }

            if (c == '\'')
            {
                for (++index; index < text.Length && text[index] != '\''; index++)
                {
                    current.Append(text[index]);
                }

                continue;
            }

            current.Append(c);
        }

        if (!closed)
        {
            return null;
        }

        parts.Add(current.ToString().Trim());
        return parts;
    }

    /// <summary>
    /// Returns the trimmed text before the first unquoted '=' or '.', or null for blank lines,
    /// comment lines and lines that contain neither. Example: n.command = 1 gives n.
    /// </summary>
    private static string ParseKey(string line)
    {
        string text = line.Trim();
        if (text.Length == 0 || text[0] == '#')
        {
            return null;
        }

        System.Text.StringBuilder key = new System.Text.StringBuilder();
        for (int index = 0; index < text.Length; index++)
        {
            char c = text[index];
            if (c == '=' || c == '.')
            {
                return key.ToString().Trim();
            }

            if (c == '"')
            {
                for (++index; index < text.Length && text[index] != '"'; index++)
                {
                    if (text[index] == '\\')
                    {
                        index++;
                    }

                    if (index < text.Length)
                    {
                        key.Append(text[index]);
                    }
                }

                continue;
            }

            if (c == '\'')
            {
                for (++index; index < text.Length && text[index] != '\''; index++)
                {
                    key.Append(text[index]);
                }

                continue;
            }

            key.Append(c);
        }

        return null;
    }

    /// <summary>
    /// Bare keys made only of ASCII letters, digits, '_' and '-' pass through unchanged; any other
    /// character sends the whole key through QuoteString.
    /// </summary>
    private static string FormatKey(string key)
    {
        for (int index = 0; index < key.Length; index++)
        {
            char c = key[index];
            if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '_' || c == '-')
            {
                continue;
            }

            return QuoteString(key);
        }

        return key.Length != 0 ? key : a.aq.쫶쪩();
    }

    /// <summary>
    /// Splits on '\n' and drops the last character of any line that ends with a fixed suffix. The
    /// empty piece after a final newline is discarded, so "a\nb\n" gives two lines; null or empty
    /// content gives none.
    /// </summary>
    private static System.Collections.Generic.List<string> SplitLines(string content)
    {
        System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
        if (string.IsNullOrEmpty(content))
        {
            return lines;
        }

        string[] parts = content.Split('\n');
        for (int index = 0; index < parts.Length; index++)
        {
            if (index == parts.Length - 1 && parts[index].Length == 0)
            {
                break;
            }

            lines.Add(parts[index].EndsWith(a.aq.쫶쫽(), System.StringComparison.Ordinal)
                ? parts[index].Substring(0, parts[index].Length - 1)
                : parts[index]);
        }

        return lines;
    }

    private static void TrimTrailingBlankLines(System.Collections.Generic.List<string> lines)
    {
        while (lines.Count > 0 && lines[lines.Count - 1].Trim().Length == 0)
        {
            lines.RemoveAt(lines.Count - 1);
        }
    }

    /// <summary>
    /// Uses the first fixed separator when the content contains it, otherwise the second; null
    /// content gets the second.
    /// </summary>
    private static string DetectNewline(string content) => content != null && content.Contains(a.aq.쫶쬖()) ? a.aq.쫶쬖() : a.aq.쫶쬚();

    /// <summary>
    /// Every line, including the last, is followed by the separator; an empty list gives an empty
    /// string.
    /// </summary>
    private static string JoinLines(System.Collections.Generic.List<string> lines, string newline) => lines.Count == 0 ? string.Empty : string.Join(newline, lines) + newline;

    /// <summary>
    /// InsertIndex -1 tells SetEntry to append at the end rather than insert in place.
    /// </summary>
    private sealed class EntryLocation
    {
        public bool Found;
        public readonly System.Collections.Generic.HashSet<int> RemovedLines = new System.Collections.Generic.HashSet<int>();
        public readonly System.Collections.Generic.HashSet<int> TrailingBlankLines = new System.Collections.Generic.HashSet<int>();
        public int InsertIndex = -1;
    }
}

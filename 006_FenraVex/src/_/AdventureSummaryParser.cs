/*
 * Turns an adventure-completion summary into a Booty.ExperienceReport. Parse first cleans the text
 * with Normalize, which turns escaped and real line breaks into newlines and strips tags. It then
 * reads header facts line by line, and each line goes to the first anchored pattern it fits. Score
 * card counts come from the text after "Score Card:", using numbered tokens first and wording
 * patterns as a fallback, while bonus names and bonus flags are searched in the whole normalized
 * text. ParseNumber underlies every numeric field, so comma-grouped digits are accepted and
 * anything else becomes null.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using CalroZo.Sdk.Ddo.Enums;

#nullable enable
namespace 죗;

internal static class AdventureSummaryParser
{
    private const RegexOptions PatternOptions = RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant;

    private static readonly Regex TagPattern = new Regex("<[^>]*>", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>
    /// Matches runs of whitespace other than CR and LF, so collapsing spaces and tabs never joins
    /// two lines.
    /// </summary>
    private static readonly Regex WhitespacePattern = new Regex("[^\\S\\r\\n]+", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex AdventureNamePattern = new Regex("^Adventure\\s+\"(?<name>.+?)\"\\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>
    /// Reads level, difficulty and an optional skull count: "Level: 12 Reaper (3 Skulls)" gives
    /// level 12, Reaper and skulls 3, and an "Epic " prefix before the difficulty is skipped.
    /// </summary>
    private static readonly Regex LevelPattern = new Regex("^Level:\\s*(?<level>\\d+)\\s+(?:Epic\\s+)?(?<difficulty>Solo|Casual|Causal|Normal|Hard|Elite|Reaper)(?:\\s*:?\\s*[\\(\\[]?\\s*(?<skulls>\\d{1,2})\\s*(?:Skulls?)?\\s*[\\)\\]]?)?\\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex BaseXpPattern = new Regex("^Base XP:\\s*(?<value>[\\d,]+)(?:\\s*XP)?\\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>
    /// Takes the status up to the first period, so "Status: Completed. Bonuses locked in." yields
    /// "Completed".
    /// </summary>
    private static readonly Regex StatusPattern = new Regex("^Status:\\s*(?<value>[^.]+?)(?:\\.|$)", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>
    /// The labels "Total XP", "Total XP Awarded" and "XP Awarded On Adventure Completion" all fill
    /// the same total; "Total Reaper XP" does not fit here because "XP" must follow "Total"
    /// directly.
    /// </summary>
    private static readonly Regex TotalXpPattern = new Regex("^(?:Total XP(?: Awarded)?|XP Awarded On Adventure Completion):\\s*(?<value>[\\d,]+)(?:\\s*XP)?\\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex ReaperXpPattern = new Regex("^(?:Total\\s+)?Reaper (?:XP|Experience)(?: Awarded)?:\\s*(?<value>[\\d,]+)(?:\\s*(?:RXP|XP))?\\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>
    /// Every unit is optional, so a bare "Completion Time:" line also matches and ParseDuration
    /// then returns null.
    /// </summary>
    private static readonly Regex CompletionTimePattern = new Regex("^Completion Time:\\s*(?:(?<hours>\\d+)\\s+hours?\\s*)?(?:(?<minutes>\\d+)\\s+minutes?\\s*)?(?:(?<seconds>\\d+)\\s+seconds?\\s*)?$", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>
    /// The token number is captured and must reappear through the backreference before ":{", so
    /// "#1:12x#1:{" yields token 1 with value 12, while "#1:12x#2:{" yields nothing.
    /// </summary>
    private static readonly Regex ScoreCardTokenPattern = new Regex("#(?<token>\\d+):(?<value>\\d+)[^#\\n]*#\\k<token>:\\{", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>
    /// These fallback patterns read only from the score card text and only for counts that no token
    /// supplied; MatchValue uses the first hit of each.
    /// </summary>
    private static readonly Regex MonstersKilledPattern = new Regex("(?<value>\\d+)\\s+monsters?\\s+killed", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex TrapsDisabledPattern = new Regex("(?<value>\\d+)\\s+traps?\\s+disabled", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex SecretDoorsPattern = new Regex("(?<value>\\d+)\\s+secret\\s+doors?\\s+discovered", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex BreakablesPattern = new Regex("(?<value>\\d+)\\s+breakables?\\s+smashed", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex ReentriesPattern = new Regex("(?<value>\\d+)\\s+(?:reentries|reentry|times?\\s+reentered)", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex DeathsPattern = new Regex("(?<value>\\d+)\\s+(?:party\\s+)?deaths?", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>
    /// Twelve bonus names fall into four groups of three, and each group fills one of the four
    /// bonus fields in Parse; the name must be followed by "bonus".
    /// </summary>
    private static readonly Regex BonusNamePattern = new Regex("(?<name>Aggression|Onslaught|Conquest|Tamper|Neutralization|Ingenious Debilitation|Observance|Perception|Vigilant Sight|Mischief|Vandal|Ransack)\\s+bonus\\b", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>
    /// These three flags only test for presence anywhere in the normalized text; \b keeps them from
    /// matching inside longer words.
    /// </summary>
    private static readonly Regex PersistenceBonusPattern = new Regex("\\bPersistence\\s+Bonus\\b", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex FlawlessVictoryPattern = new Regex("\\bFlawless\\s+Victory\\s+Bonus\\b", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    private static readonly Regex DailyPlaythroughPattern = new Regex("\\bDaily\\s+Playthrough\\s+Bonus\\b", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>
    /// Returns null only for null, empty or whitespace text; any other input yields a report,
    /// possibly with every parsed field null and every bonus "None".
    /// </summary>
    public static Booty.ExperienceReport? Parse(string text, string? source = null)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }

        string? adventureName = null;
        int? level = null;
        DifficultyType? difficulty = null;
        int? skulls = null;
        int? baseXp = null;
        string? status = null;
        int? totalXp = null;
        int? reaperXp = null;
        TimeSpan? completionTime = null;
        int? monstersKilled = null;
        int? trapsDisabled = null;
        int? secretDoors = null;
        int? breakables = null;
        int? reentries = null;
        int? deaths = null;
        string aggressionBonus = "None";
        string trapBonus = "None";
        string observanceBonus = "None";
        string mischiefBonus = "None";
        string normalized = Normalize(text);
        // Splitting on '\n' only works because Normalize has already turned CR, CRLF and escaped
        // breaks into '\n'.
        foreach (string line in normalized.Split('\n', StringSplitOptions.RemoveEmptyEntries))
        {
            // RemoveEmptyEntries drops only zero-length pieces, so lines made only of spaces are
            // caught by this trim and check.
            string trimmed = line.Trim();
            if (trimmed.Length == 0)
            {
                continue;
            }

            // Patterns are tried in this order and the first match ends the line via continue; a
            // later line matching the same pattern overwrites the earlier value.
            Match match = AdventureNamePattern.Match(trimmed);
            if (match.Success)
            {
                adventureName = match.Groups["name"].Value.Trim();
                continue;
            }

            match = LevelPattern.Match(trimmed);
            if (match.Success)
            {
                level = ParseNumber(match.Groups["level"].Value);
                string difficultyName = match.Groups["difficulty"].Value;
                // LevelPattern also accepts the spelling "Causal", which is mapped here so
                // Enum.TryParse sees "Casual"; a name the enum lacks leaves difficulty null.
                if (difficultyName.Equals("Causal", StringComparison.OrdinalIgnoreCase))
                {
                    difficultyName = "Casual";
                }

                if (Enum.TryParse<DifficultyType>(difficultyName, ignoreCase: true, out var parsedDifficulty))
                {
                    difficulty = parsedDifficulty;
                }

                int? skullCount = ParseNumber(match.Groups["skulls"].Value);
                // Skulls are kept only for Reaper and only in 1..10, so "Level: 8 Elite 3" and
                // "Level: 8 Reaper 12" both leave skulls null.
                if (difficultyName.Equals("Reaper", StringComparison.OrdinalIgnoreCase) && skullCount.HasValue)
                {
                    int count = skullCount.GetValueOrDefault();
                    if (count >= 1 && count <= 10)
                    {
                        skulls = skullCount;
                    }
                }

                continue;
            }

            match = BaseXpPattern.Match(trimmed);
            if (match.Success)
            {
                baseXp = ParseNumber(match.Groups["value"].Value);
                continue;
            }

            match = StatusPattern.Match(trimmed);
            if (match.Success)
            {
                status = match.Groups["value"].Value.Trim().TrimEnd('.').Trim();
                continue;
            }

            match = TotalXpPattern.Match(trimmed);
            if (match.Success)
            {
                totalXp = ParseNumber(match.Groups["value"].Value);
                continue;
            }

            match = ReaperXpPattern.Match(trimmed);
            if (match.Success)
            {
                reaperXp = ParseNumber(match.Groups["value"].Value);
                continue;
            }

            match = CompletionTimePattern.Match(trimmed);
            if (match.Success)
            {
                // This is the last pattern in the chain, so no continue is needed; a line that
                // matched earlier never reaches it.
                completionTime = ParseDuration(match);
            }
        }

        // Counts are read only from the first "Score Card:" onward, so earlier text such as the
        // header can never fill them.
        int scoreCardIndex = normalized.IndexOf("Score Card:", StringComparison.OrdinalIgnoreCase);
        if (scoreCardIndex >= 0)
        {
            string scoreCard = normalized.Substring(scoreCardIndex);
            foreach (Match tokenMatch in ScoreCardTokenPattern.Matches(scoreCard))
            {
                int? token = ParseNumber(tokenMatch.Groups["token"].Value);
                int? tokenValue = ParseNumber(tokenMatch.Groups["value"].Value);
                if (!token.HasValue || !tokenValue.HasValue)
                {
                    continue;
                }

                // Tokens 1 and 3 to 7 map to counts, and any other token number, 2 included, is
                // skipped; a repeated token overwrites its earlier value.
                switch (token.Value)
                {
                    case 1:
                        monstersKilled = tokenValue;
                        break;
                    case 3:
                        trapsDisabled = tokenValue;
                        break;
                    case 4:
                        secretDoors = tokenValue;
                        break;
                    case 5:
                        breakables = tokenValue;
                        break;
                    case 6:
                        reentries = tokenValue;
                        break;
                    case 7:
                        deaths = tokenValue;
                        break;
                }
            }

            // The wording fallback runs per field and only when no token supplied it; for example,
            // "3 traps disabled" gives 3.
            if (!monstersKilled.HasValue)
            {
                monstersKilled = MatchValue(scoreCard, MonstersKilledPattern);
            }

            if (!trapsDisabled.HasValue)
            {
                trapsDisabled = MatchValue(scoreCard, TrapsDisabledPattern);
            }

            if (!secretDoors.HasValue)
            {
                secretDoors = MatchValue(scoreCard, SecretDoorsPattern);
            }

            if (!breakables.HasValue)
            {
                breakables = MatchValue(scoreCard, BreakablesPattern);
            }

            if (!reentries.HasValue)
            {
                reentries = MatchValue(scoreCard, ReentriesPattern);
            }

            if (!deaths.HasValue)
            {
                deaths = MatchValue(scoreCard, DeathsPattern);
            }
        }

        // Bonus names are searched over the whole normalized text, not just the score card; a
        // later name from the same group replaces an earlier one and keeps its matched casing.
        foreach (Match bonusMatch in BonusNamePattern.Matches(normalized))
        {
            string bonusName = bonusMatch.Groups["name"].Value.Trim();
            switch (bonusName.ToLowerInvariant())
            {
                case "aggression":
                case "onslaught":
                case "conquest":
                    aggressionBonus = bonusName;
                    break;
                case "tamper":
                case "neutralization":
                case "ingenious debilitation":
                    trapBonus = bonusName;
                    break;
                case "observance":
                case "perception":
                case "vigilant sight":
                    observanceBonus = bonusName;
                    break;
                case "mischief":
                case "vandal":
                case "ransack":
                    mischiefBonus = bonusName;
                    break;
            }
        }

        // A report counts as completed when the status says Complete or Completed, when the text
        // contains "Bonuses locked in.", or when a completion time was parsed.
        bool completed = status != null && (status.Equals("Complete", StringComparison.OrdinalIgnoreCase) || status.Equals("Completed", StringComparison.OrdinalIgnoreCase));
        completed |= normalized.Contains("Bonuses locked in.", StringComparison.OrdinalIgnoreCase);
        completed |= completionTime.HasValue;
        Booty.ExperienceReport result = new Booty.ExperienceReport();
        // Both text fields keep the raw input, not the normalized text, and ReceivedUtc is the
        // parse time, not a time read from the text.
        result.Territory = text;
        result.ScoreboardText = text;
        result.TrailerText = source;
        result.ReceivedUtc = DateTime.UtcNow;
        result.QuestName = adventureName;
        result.QuestLevel = level;
        result.DifficultyType = difficulty;
        result.ReaperSkullLevel = skulls;
        result.BaseXp = baseXp;
        result.Status = status;
        result.IsCompleted = completed;
        result.TotalXp = totalXp;
        result.TotalReaperXp = reaperXp;
        result.CompletionTime = completionTime;
        result.MonstersKilled = monstersKilled;
        result.TrapsDisabled = trapsDisabled;
        result.SecretDoorsDiscovered = secretDoors;
        result.BreakablesSmashed = breakables;
        result.Reentries = reentries;
        result.Deaths = deaths;
        result.KillBonus = aggressionBonus;
        result.TrapBonus = trapBonus;
        result.SecretDoorBonus = observanceBonus;
        result.BreakableBonus = mischiefBonus;
        result.HasPersistenceBonus = PersistenceBonusPattern.IsMatch(normalized);
        result.HasFlawlessVictoryBonus = FlawlessVictoryPattern.IsMatch(normalized);
        result.HasDailyPlaythroughBonus = DailyPlaythroughPattern.IsMatch(normalized);
        return result;
    }

    /// <summary>
    /// Literal backslash escapes are replaced first, and the escaped CRLF pair before its single
    /// escapes, so it becomes one newline rather than two; backslash-q becomes a double quote, and
    /// non-breaking spaces become plain spaces.
    /// </summary>
    private static string Normalize(string text)
    {
        string normalized = text.Replace("\\r\\n", "\n", StringComparison.Ordinal).Replace("\\n", "\n", StringComparison.Ordinal)
            .Replace("\\r", "\n", StringComparison.Ordinal)
            .Replace("\\q", "\"", StringComparison.Ordinal)
            .Replace("\r\n", "\n", StringComparison.Ordinal)
            .Replace('\r', '\n')
            .Replace('\u00a0', ' ');
        // Tags are removed after line breaks are fixed, so "<b>Level:</b> 12 Elite" becomes a line
        // that LevelPattern can match.
        normalized = TagPattern.Replace(normalized, string.Empty);
        // Empty parentheses are dropped, so "Level: 5 Elite ()" still ends after the difficulty
        // and matches LevelPattern.
        normalized = normalized.Replace("()", string.Empty, StringComparison.Ordinal);
        return WhitespacePattern.Replace(normalized, " ");
    }

    /// <summary>
    /// Returns the value group of the first match only, or null when the pattern finds nothing or
    /// the digits do not parse.
    /// </summary>
    private static int? MatchValue(string text, Regex pattern)
    {
        Match match = pattern.Match(text);
        if (!match.Success)
        {
            return null;
        }

        return ParseNumber(match.Groups["value"].Value);
    }

    private static TimeSpan? ParseDuration(Match match)
    {
        int? hours = ParseNumber(match.Groups["hours"].Value);
        int? minutes = ParseNumber(match.Groups["minutes"].Value);
        int? seconds = ParseNumber(match.Groups["seconds"].Value);
        // When no unit is present there is no duration, so the field stays null rather than zero.
        if (!hours.HasValue && !minutes.HasValue && !seconds.HasValue)
        {
            return null;
        }

        try
        {
            // Units are summed as long seconds, so "1 hour 2 minutes 5 seconds" gives 3725 s and
            // "90 minutes" gives 5400 s; a value past TimeSpan's range, such as 999999999 hours,
            // makes FromSeconds throw OverflowException and yields null.
            return TimeSpan.FromSeconds(checked(hours.GetValueOrDefault() * 3600L) + checked(minutes.GetValueOrDefault() * 60L) + seconds.GetValueOrDefault());
        }
        catch (OverflowException)
        {
            return null;
        }
    }

    private static int? ParseNumber(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return null;
        }

        // NumberStyles.None allows digits only, so once commas are removed "1,234" gives 1234,
        // while signs, decimals or a value above int.MaxValue give null.
        if (!int.TryParse(text.Replace(",", string.Empty, StringComparison.Ordinal), NumberStyles.None, CultureInfo.InvariantCulture, out var result))
        {
            return null;
        }

        return result;
    }
}

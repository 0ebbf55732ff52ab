namespace CalroZo.Trove.Viewer;

/// <summary>
/// A named set of character-cache paths under game.db_path. Built-in presets (All accounts,
/// Recent accounts, Recent characters) are always defined in code; user presets are persisted.
/// </summary>
internal class AccountFilterPreset
{
    public const string AllAccountsName = "All accounts";
    public const string RecentAccountsName = "Recent accounts";
    public const string RecentCharactersName = "Recent characters";
    public const string LegacyCurrentAccountName = "Current account";
    public const string LegacyCurrentCharacterName = "Current character";

    // "Recent" means played within this window of the most recent play. Logging in counts as playing,
    // so a character/account you logged into 10 minutes ago shows up immediately.
    public static readonly TimeSpan RecentActivityWindow = TimeSpan.FromHours(24);

    public string Name { get; set; }

    /// <summary>
    /// Some built-in presets resolve at search time from the live game account data
    /// (Recent accounts, Recent characters, or legacy Current account / Character on upgrade) rather than
    /// from the stored IncludedCachePaths (which may be empty).
    /// </summary>
    public bool IncludesAllAccounts { get; set; }

    public bool IsAllAccounts => NameEquals(AllAccountsName);

    public bool IsRecentAccounts => NameEquals(RecentAccountsName);

    public bool IsRecentCharacters => NameEquals(RecentCharactersName);

    public bool IsBuiltIn => IsAllAccounts || IsRecentAccounts || IsRecentCharacters;

    public string Description
    {
        get
        {
            int windowHours = (int)RecentActivityWindow.TotalHours;
            if (IsAllAccounts)
                return "Searches every account and character Trove has cached.";
            if (IsRecentAccounts)
                return $"Accounts played within {windowHours} hours of your most recent play"
                    + " (logging in counts). Includes everything on those accounts: all characters and shared storage.";
            if (IsRecentCharacters)
                return $"Characters played within {windowHours} hours of your most recent play"
                    + " (logging in counts). Character-owned storage only; shared banks are excluded.";
            return "Custom preset. Use the ... button to edit which accounts and characters it searches.";
        }
    }

    private bool NameEquals(string builtInName) =>
        string.Equals(Name, builtInName, StringComparison.OrdinalIgnoreCase);

    public List<string> IncludedCachePaths { get; set; } = new();

    public AccountFilterPreset()
    {
    }
}

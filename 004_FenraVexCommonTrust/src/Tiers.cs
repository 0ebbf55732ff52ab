namespace FenraVex.Common.Trust;

/// <summary>
/// The string forms of the three signing tiers the documented trust model names, plus a guard
/// that accepts exactly those forms.
/// </summary>
/// <remarks>
/// Nothing here branches on the tier. The accepted set exists so that a tier string can be
/// checked against the three named forms rather than being any string a token author liked.
/// </remarks>
public static class Tiers
{
    /// <summary>The official tier: a plugin DH itself holds the key for and distributes.</summary>
    public const string Official = "official";

    /// <summary>The community tier: another author's key christened as a shipped root.</summary>
    public const string Community = "community";

    /// <summary>The personal tier: a user's own key, christened per machine or per install.</summary>
    public const string Personal = "personal";

    /// <summary>Reports whether a tier string is one of the three the model names.</summary>
    public static bool IsKnown(string tier)
    {
        // Ordinal and case-sensitive, so "Official" is not a known tier.
        return string.Equals(tier, Official, System.StringComparison.Ordinal)
            || string.Equals(tier, Community, System.StringComparison.Ordinal)
            || string.Equals(tier, Personal, System.StringComparison.Ordinal);
    }
}

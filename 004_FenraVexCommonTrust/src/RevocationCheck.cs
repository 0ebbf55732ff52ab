namespace FenraVex.Common.Trust;

/// <summary>
/// The outcome of asking the revocation list about one candidate, separating not-refused from
/// refused so a caller can branch once without treating a missing reason as a match.
/// </summary>
public sealed class RevocationCheck
{
    /// <summary>Gets or sets whether the list refuses the candidate.</summary>
    public bool IsRevoked { get; set; }

    /// <summary>
    /// Gets or sets which mode matched, for the diagnostic line and for the caller's decision.
    /// </summary>
    public string Mode { get; set; }

    /// <summary>Gets or sets the reason recorded in the list, in language a player and a user can read.</summary>
    public string Reason { get; set; }

    /// <summary>Builds a check that found nothing.</summary>
    public static RevocationCheck NotRevoked()
    {
        // Mode and Reason stay null when nothing matched.
        return new RevocationCheck { IsRevoked = false };
    }

    /// <summary>Builds a check that found a match.</summary>
    public static RevocationCheck Revoked(string mode, string reason)
    {
        return new RevocationCheck { IsRevoked = true, Mode = mode, Reason = reason };
    }
}

namespace FenraVex.Common.Trust;

/// <summary>
/// The string forms of the two revocation modes.
/// </summary>
public static class RevocationModes
{
    /// <summary>The mode that refuses the candidate outright.</summary>
    public const string Hard = "hard";

    /// <summary>The mode that stops issuing while an installed copy keeps running.</summary>
    public const string Superseded = "superseded";
}

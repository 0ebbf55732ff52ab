namespace FenraVex.Common.Trust;

/// <summary>
/// The outcome of resolving the entitlement that governs a plugin folder.
/// </summary>
public sealed class ResolvedEntitlement
{
    /// <summary>Gets or sets whether a usable entitlement was found.</summary>
    public bool IsValid { get; set; }

    /// <summary>Gets or sets the resolved entitlement.</summary>
    public Entitlement Entitlement { get; set; }

    /// <summary>Gets or sets whether it came from the machine-wide store.</summary>
    public bool IsMachine { get; set; }

    /// <summary>
    /// Gets or sets the path it was read from, for the audit line.
    /// </summary>
    public string SourcePath { get; set; }

    /// <summary>Gets or sets why resolution failed, when it did.</summary>
    public string FailureReason { get; set; }

    /// <summary>
    /// Gets or sets the fingerprint of the issuer key that verified it.
    /// </summary>
    /// <remarks>
    /// Null when resolution failed.
    /// </remarks>
    public string IssuerKeyFingerprint { get; set; }

    /// <summary>Builds a successful resolution.</summary>
    public static ResolvedEntitlement Ok(Entitlement entitlement, bool isMachine, string sourcePath, string issuerKeyFingerprint)
    {
        return new ResolvedEntitlement
        {
            IsValid = true,
            Entitlement = entitlement,
            IsMachine = isMachine,
            SourcePath = sourcePath,
            IssuerKeyFingerprint = issuerKeyFingerprint
        };
    }

    /// <summary>Builds a failed resolution.</summary>
    public static ResolvedEntitlement Failed(string reason)
    {
        // A failed resolution carries no entitlement and no issuer fingerprint, only the reason.
        return new ResolvedEntitlement { IsValid = false, FailureReason = reason };
    }
}

using System.Collections.Generic;

namespace FenraVex.Common.Trust;

/// <summary>
/// The revocation list document: a sequence and the revoked entries.
/// </summary>
public sealed class RevocationList
{
    /// <summary>
    /// Gets or sets the list sequence, the number a refreshed copy is compared against before it
    /// is allowed to replace the installed one.
    /// </summary>
    /// <remarks>
    /// A number rather than a timestamp, because nothing here can vouch for the device's clock
    /// and a sequence only has to be comparable, not true.
    /// </remarks>
    public long Sequence { get; set; }

    /// <summary>Gets or sets the revoked entries.</summary>
    public List<RevocationEntry> Entries { get; set; }
}

namespace FenraVex.Common.Trust;

/// <summary>
/// One revoked identifier, with the mode that decides whether anything already installed stops.
/// </summary>
/// <remarks>
/// Only one of the identifier fields is needed to match; the matcher treats any one present as
/// sufficient.
/// </remarks>
public sealed class RevocationEntry
{
    /// <summary>Gets or sets the revoked serial, when the entry targets one authorization.</summary>
    public string Serial { get; set; }

    /// <summary>Gets or sets the revoked author, when the entry targets a whole vendor.</summary>
    public string AuthorId { get; set; }

    /// <summary>Gets or sets the revoked issuer key's fingerprint, naming the compromised key.</summary>
    public string IssuerKeyFingerprint { get; set; }

    /// <summary>Gets or sets the revoked plugin's identity.</summary>
    public string PluginId { get; set; }

    /// <summary>
    /// Gets or sets the response mode: hard refusal, or <c>"superseded"</c> to stop being issued
    /// while a plugin already installed keeps running.
    /// </summary>
    public string Mode { get; set; }

    /// <summary>
    /// Gets or sets the serial or token identifier that supersedes the revoked one, when the
    /// issuer named a replacement rather than recalling the whole author.
    /// </summary>
    public string ReplacedBySerial { get; set; }
}

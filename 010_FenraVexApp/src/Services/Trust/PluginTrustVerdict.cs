namespace FenraVex.App.Services.Trust;

/// <summary>How a plugin's source certificate was judged by the trust tool.</summary>
public enum PluginTrustVerdict
{
    Trusted,
    Undetermined,
    Invalid,
    Revoked,
    PublisherMismatch,
    LocationMismatch,
    Rejected
}

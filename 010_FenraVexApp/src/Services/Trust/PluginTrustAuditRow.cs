/*
 * Holds one audit entry flattened for display. It covers plugin identity and version, whether the
 * action succeeded, certificate issuer, subject, thumbprint, self-signed flag and raw DER bytes,
 * integrity and revocation results, the failure reason, and expiry, lease and signing times. Times
 * are plain strings, and nothing here parses or checks them.
 */
namespace FenraVex.App.Services.Trust;

/// <summary>
/// 감사 기록 한 줄을 UI용으로 나른다.
/// </summary>
public sealed class PluginTrustAuditRow
{
    public string PluginId { get; set; }

    public string PluginName { get; set; }

    public string PluginVersion { get; set; }

    public bool Succeeded { get; set; }

    public string Action { get; set; }

    public string Issuer { get; set; }

    public string Subject { get; set; }

    public string Algorithm { get; set; }

    public string IntegrityResult { get; set; }

    public string RevocationResult { get; set; }

    public string FailureReason { get; set; }

    public byte[] CertificateDer { get; set; }

    public string NotAfter { get; set; }

    public string LeaseExpiry { get; set; }

    public string SignedAt { get; set; }

    public bool IsDeleted { get; set; }

    public string Thumbprint { get; set; }

    public bool IsSelfSigned { get; set; }

    public string LeaseStart { get; set; }
}

/*
 * Represents a client reported as unsupported: it always returns ClientNotFound, and Install and
 * Uninstall both throw InvalidOperationException built from the client name and the reason.
 * McpExitCleanup checks IsSupported first, so it never reaches these throws.
 */
namespace FenraVex.App;

public sealed class UnsupportedMcpConfigManager : IMcpConfigManager
{
    private readonly string clientName;
    private readonly string unsupportedReason;

    public UnsupportedMcpConfigManager(string clientName, string unsupportedReason)
    {
        this.clientName = clientName;
        this.unsupportedReason = unsupportedReason;
    }

    public string ClientName => clientName;

    public bool IsSupported => false;

    public string UnsupportedReason => unsupportedReason;

    public string ConfigHint => null;

    public McpInstallStatus GetStatus() => McpInstallStatus.ClientNotFound;

    public void Install(string runnerPath)
    {
        throw new System.InvalidOperationException(this.ClientName + a.aq.쬏쫙() + this.UnsupportedReason);
    }

    public void Uninstall()
    {
        throw new System.InvalidOperationException(this.ClientName + a.aq.쬏쫙() + this.UnsupportedReason);
    }
}

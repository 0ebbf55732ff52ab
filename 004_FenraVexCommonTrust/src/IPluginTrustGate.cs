namespace FenraVex.Common.Trust;

/// <summary>
/// Decides whether a discovered plugin dll may be loaded, from a signed entitlement, a manifest id,
/// and a revocation list.
/// </summary>
public interface IPluginTrustGate
{
    /// <summary>
    /// Returns whether the dll may load: a valid, unrevoked, in-window, machine-matched entitlement,
    /// a verified bundle manifest, a valid signature by the entitled author, and a plugin id that
    /// matches this dll's manifest id.
    /// </summary>
    PluginTrustVerdict Evaluate(string dllPath, string declaredPluginId);
}

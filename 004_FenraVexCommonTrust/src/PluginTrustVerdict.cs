namespace FenraVex.Common.Trust;

/// <summary>
/// The outcome of evaluating one plugin folder, carrying what loading it should do.
/// </summary>
public sealed class PluginTrustVerdict
{
    /// <summary>Gets or sets whether the plugin may load.</summary>
    public bool Allowed { get; set; }

    /// <summary>Gets or sets why the plugin was refused, in language a player and a user can read.</summary>
    public string Reason { get; set; }

    /// <summary>Gets or sets the entitlement that allowed it.</summary>
    public Entitlement Entitlement { get; set; }

    /// <summary>Gets or sets the folder the decision was made for.</summary>
    public string PluginFolder { get; set; }

    /// <summary>
    /// Gets or sets the verified manifest for the folder.
    /// </summary>
    public BundleManifest Manifest { get; set; }

    /// <summary>Builds an allowed verdict.</summary>
    public static PluginTrustVerdict Allow(Entitlement entitlement, string pluginFolder, BundleManifest manifest)
    {
        // Reason is left null on an allowed verdict; callers branch on Allowed, not on whether
        // Reason is empty.
        return new PluginTrustVerdict
        {
            Allowed = true,
            Entitlement = entitlement,
            PluginFolder = pluginFolder,
            Manifest = manifest
        };
    }

    /// <summary>Builds a refusal.</summary>
    public static PluginTrustVerdict Refuse(string reason, string pluginFolder)
    {
        // A refusal carries no entitlement or manifest, so those properties are null whenever
        // Allowed is false.
        return new PluginTrustVerdict { Allowed = false, Reason = reason, PluginFolder = pluginFolder };
    }
}

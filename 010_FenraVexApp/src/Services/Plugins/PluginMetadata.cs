/*
 * Holds a plugin manifest as read from JSON, including the versions it allows for installation,
 * and a separate delta update plan record with relative download paths and a reduction count.
 */
using System.Collections.Generic;

namespace FenraVex.App.Services.Plugins
{

public sealed class PluginMetadata
{
    public string PluginName { get; set; }

    public string ProductInfoUrl { get; set; }

    public string UpdateSource { get; set; }

    public string CurrentVersion { get; set; }

    /// <summary>
    /// Compared with the stored feed sequence during update checks, where a lower value is rejected
    /// as untrusted.
    /// </summary>
    public long Sequence { get; set; }

    public string MinimumVersion { get; set; }

    public List<AllowedVersion> AllowedVersions { get; set; } = new List<AllowedVersion>();
}

public sealed class DeltaUpdatePlan
{
    public bool CanDelta { get; set; }
    public bool NeedFull { get; set; }
    public System.Collections.Generic.List<string> DownloadRels { get; set; } = new System.Collections.Generic.List<string>();
    public int Reduction { get; set; }
}
}

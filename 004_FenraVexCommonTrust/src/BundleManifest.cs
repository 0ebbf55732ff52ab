using System.Collections.Generic;

namespace FenraVex.Common.Trust
{
    /// <summary>
    /// The author's signed list of the files a plugin bundle ships, each with its SHA-256.
    /// </summary>
    public sealed class BundleManifest
    {
        /// <summary>The manifest format; see <see cref="BundleManifestReader.CurrentFormatVersion"/>.</summary>
        public int FormatVersion { get; set; }

        public string PluginName { get; set; }

        public List<BundleManifestEntry> Entries { get; set; }
    }

    /// <summary>One file of a bundle: its path relative to the plugin folder and its SHA-256 (hex).</summary>
    public sealed class BundleManifestEntry
    {
        public string Path { get; set; }

        public string Sha256 { get; set; }
    }
}

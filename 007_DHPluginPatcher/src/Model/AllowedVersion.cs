/*
 * Describes one installable release: its version string, archive download URL, expected SHA-512
 * checksum and optional minimum framework version.
 */
using Newtonsoft.Json;

namespace DH.PluginPatcher.Model
{
    public class AllowedVersion
    {
        public string Version { get; set; }
        public string Url { get; set; }
        public string Checksum { get; set; }

        // Null if not set.
        public string MinimumFrameworkVersion { get; set; }
    }
}

/*
 * Plugin metadata that is read from local *.metadata files, downloaded from the update source, and
 * written back after an update.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DH.PluginPatcher.Model
{
    public class PluginMetadata
    {
        public string PluginName { get; set; }
        public string ProductInfoUrl { get; set; }
        public string UpdateSource { get; set; }
        public string CurrentVersion { get; set; }
        public List<AllowedVersion> AllowedVersions { get; set; }
    }
}

/*
 * Checks plugins for updates one at a time, awaiting each channel fetch in turn. For each plugin
 * it locates the folder from its assembly file, reads plugin.metadata there, and sets
 * LatestVersion and UpdateAvailable. RefreshInstalledVersions reuses the cached LatestVersion
 * without any network call, so the update flag follows local installs. A failure on one plugin is
 * logged at debug level and the loop moves on. LaunchFenraVexApp is a separate helper that starts
 * the companion executable from the core's folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using log4net;
using Newtonsoft.Json.Linq;

namespace FenraVex.Core
{
    // Reads each plugin's installed metadata, asks its update channel for the
    // current release and flags plugins for which a newer version is available.
    internal static class PluginUpdateWatcher
    {
        private static readonly ILog Log = LogManager.GetLogger("PluginUpdateWatcher");
        /// <summary>
        /// A single client is shared by every check and reused across calls.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient();

        public static async Task CheckOnceAsync(IReadOnlyList<Plugin> plugins)
        {
            if (plugins == null)
                return;

            foreach (var plugin in plugins)
            {
                try
                {
                    string pluginPath = GetPluginDirectory(plugin);
                    if (pluginPath == null)
                        continue;

                    JObject metadata = ReadMetadata(pluginPath);
                    if (metadata == null)
                        continue;

                    string updateSource = (string)metadata["UpdateSource"];
                    string localVersion = (string)metadata["CurrentVersion"];
                    // A plugin with no UpdateSource is skipped and keeps its previous flags; a
                    // missing CurrentVersion is passed on as null, which IsStale counts as stale.
                    if (string.IsNullOrEmpty(updateSource))
                        continue;

                    string json = await Http.GetStringAsync(updateSource);
                    // Invalid channel JSON yields null here, which makes UpdateAvailable false.
                    plugin.LatestVersion = ReadCurrentVersion(json);
                    plugin.UpdateAvailable = IsStale(plugin.LatestVersion, localVersion);
                }
                catch (Exception ex)
                {
                    // A file, parse or HTTP error affects only this plugin, whose flags stay as
                    // they were.
                    Log.Debug($"Update check failed for {SafeDescribe(plugin)}", ex);
                }
            }
        }

        /// <summary>Re-compares the last known channel version of every given
        /// plugin with the version installed in its folder.</summary>
        public static void RefreshInstalledVersions(IEnumerable<Plugin> plugins)
        {
            if (plugins == null)
                return;

            foreach (var plugin in plugins)
            {
                try
                {
                    // With no channel version from an earlier check, there is nothing to compare.
                    if (plugin.LatestVersion == null)
                        continue;

                    string pluginPath = GetPluginDirectory(plugin);
                    JObject metadata = pluginPath == null ? null : ReadMetadata(pluginPath);
                    if (metadata == null)
                        continue;

                    plugin.UpdateAvailable = IsStale(plugin.LatestVersion, (string)metadata["CurrentVersion"]);
                }
                catch (Exception ex)
                {
                    Log.Debug($"Update marker refresh failed for {SafeDescribe(plugin)}", ex);
                }
            }
        }

        private static JObject ReadMetadata(string sPluginPath)
        {
            string metadataPath = Path.Combine(sPluginPath, "plugin.metadata");
            if (!File.Exists(metadataPath))
                return null;

            // Parse errors reach the caller's per-plugin catch.
            return JObject.Parse(File.ReadAllText(metadataPath));
        }

        public static string ReadCurrentVersion(string json)
        {
            // A missing key gives null, and JSON that is not an object throws and is turned into
            // null.
            try { return (string)JObject.Parse(json)["CurrentVersion"]; }
            catch (Exception) { return null; }
        }

        /// <summary>True when newVersion is a strictly newer update than localVersion,
        /// judged by version comparison first and by "not the same string"
        /// only as the fallback for non-numeric version strings. Identical
        /// versions are never stale.</summary>
        public static bool IsStale(string newVersion, string localVersion)
        {
            if (string.IsNullOrEmpty(newVersion))
                return false; // We don't have the new version-string.

            if (string.IsNullOrEmpty(localVersion))
                return true; // Plugin isn't installed.

            // Numeric versions compare field by field, so "1.10" against "1.9" is stale even
            // though it sorts lower as text.
            if (Version.TryParse(newVersion, out var newer) && Version.TryParse(localVersion, out var installed))
                return newer > installed;

            // The fallback applies when either side fails to parse, such as "2.0-beta"; case is
            // ignored, so "1.0-RC" and "1.0-rc" count as the same.
            return !string.Equals(newVersion, localVersion, StringComparison.OrdinalIgnoreCase);
        }

        public static void LaunchFenraVexApp()
        {
            try
            {
                string appExe = Path.Combine(
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                    "FenraVex.App.exe");
                if (!File.Exists(appExe))
                {
                    Log.Warn("FenraVex.App.exe is not beside the core; cannot open it.");
                    return;
                }
                // Shell execute is set so the executable is started through the operating system
                // shell.
                Process.Start(new ProcessStartInfo(appExe) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                Log.Warn("Could not launch FenraVex.App", ex);
            }
        }

        private static string GetPluginDirectory(Plugin plugin)
        {
            string assemblyFile = plugin?.m_base?.AssemblyFile;
            if (string.IsNullOrEmpty(assemblyFile))
                return null;

            return Path.GetDirectoryName(assemblyFile);
        }

        private static string SafeDescribe(Plugin plugin)
        {
            // Exceptions from Describe are swallowed, so the logging inside a catch block cannot
            // throw again.
            try { return plugin?.Describe() ?? "(unknown)"; }
            catch (Exception) { return "(unknown)"; }
        }
    }
}

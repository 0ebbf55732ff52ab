/*
 * The Plugins and Defaults & Settings sections' services: update checks against each plugin's
 * signed feed, removal with its preview, and the host's config (log level, plugin toggles).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using FenraVex.App.Services.Plugins;
using FenraVex.App.Updates;
using FenraVex.Common.Trust;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FenraVex.App.Services.Plugins
{
    /// <summary>What a plugin's update feed has told this machine so far.</summary>
    public sealed class PluginState
    {
        public long FeedSequence { get; set; }
        public string BlockedVersion { get; set; }
        public string BlockedReason { get; set; }
        public string IncompatibleVersion { get; set; }
    }
}

namespace FenraVex.App.Updates
{
    /// <summary>One plugin's update check result, as the Plugins section lists it.</summary>
    public sealed class PluginUpdate
    {
        private readonly string pluginName;
        private readonly string currentVersion;

        public PluginUpdate(string pluginName, string currentVersion, PluginUpdateCheckResult result)
        {
            this.pluginName = pluginName;
            this.currentVersion = currentVersion;
            Result = result;
        }

        public PluginUpdateCheckResult Result { get; }

        public string GetPluginName() => pluginName;
        public string GetCurrentVersion() => currentVersion;
        public string GetNewVersion() => Result.TargetVersion ?? "?";
        public bool Unauthorized() => Result.IsUntrusted && Result.TargetVersion == null;
        public bool IsBlocked() => !Result.HasUpdate;
        public string GetBlockedReason() => Result.Message;
        public bool IsFeedProblem() => Result.IsUntrusted;
    }

    public sealed class PluginUpdateResult
    {
        private readonly bool success;
        private readonly string message;

        public PluginUpdateResult(bool success, string message)
        {
            this.success = success;
            this.message = message;
        }

        public bool Success() => success;
        public string Message() => message;
    }
}

namespace FenraVex.App
{
    public interface IPluginUpdater
    {
        IReadOnlyList<PluginUpdate> CheckForUpdates();
        PluginUpdateResult ApplyUpdate(PluginUpdate update);
    }

    /// <summary>
    /// Checks each installed plugin that has metadata against its update feed, keeping each feed's
    /// state under the data folder, and installs an update through the secure installer.
    /// </summary>
    public sealed class PluginUpdater : IPluginUpdater
    {
        private readonly IPluginCatalog catalog;
        private readonly PluginUpdateChecker checker;
        private readonly IPluginFiles fileSystem;
        private readonly IDownloader downloader;
        private readonly IPluginInstaller installer;
        private readonly string stateDirectory;

        public PluginUpdater(IPluginCatalog catalog, PluginUpdateChecker checker, IPluginFiles fileSystem, IDownloader downloader, IPluginInstaller installer, string stateDirectory)
        {
            this.catalog = catalog;
            this.checker = checker;
            this.fileSystem = fileSystem;
            this.downloader = downloader;
            this.installer = installer;
            this.stateDirectory = stateDirectory;
        }

        public IReadOnlyList<PluginUpdate> CheckForUpdates()
        {
            List<PluginUpdate> updates = new List<PluginUpdate>();
            foreach (LoadedPlugin plugin in catalog.Scan())
            {
                if (!plugin.HasMetadata())
                {
                    continue;
                }
                PluginMetadata metadata = JsonConvert.DeserializeObject<PluginMetadata>(fileSystem.ReadAllText(Path.Combine(plugin.GetFolder(), a.aq.쬏쪡())));
                string statePath = Path.Combine(stateDirectory, Path.GetFileName(plugin.GetFolder()) + ".json");
                PluginState state = File.Exists(statePath) ? JsonConvert.DeserializeObject<PluginState>(File.ReadAllText(statePath)) ?? new PluginState() : new PluginState();
                PluginUpdateCheckResult result = checker.Check(plugin, metadata, state);
                Directory.CreateDirectory(stateDirectory);
                File.WriteAllText(statePath, JsonConvert.SerializeObject(state, Formatting.Indented));
                if (result.HasUpdate || result.IsBlocked || result.IsUntrusted)
                {
                    updates.Add(new PluginUpdate(plugin.GetName(), plugin.GetVersion(), result));
                }
            }
            return updates;
        }

        public PluginUpdateResult ApplyUpdate(PluginUpdate update)
        {
            byte[] package = downloader.Download(update.Result.DownloadUrl);
            if (package == null)
            {
                return new PluginUpdateResult(false, "The update could not be downloaded.");
            }
            if (!string.IsNullOrEmpty(update.Result.Checksum)
                && !string.Equals(Convert.ToHexString(SHA512.HashData(package)), update.Result.Checksum, StringComparison.OrdinalIgnoreCase))
            {
                return new PluginUpdateResult(false, "The downloaded update does not match its published checksum.");
            }
            PluginInstallResult result = installer.Install(package);
            return result == PluginInstallResult.Installed
                ? new PluginUpdateResult(true, "Updated to " + update.GetNewVersion() + ".")
                : new PluginUpdateResult(false, "The update was not installed: " + result + ".");
        }
    }

    public sealed class PluginRemovalPreview
    {
        private readonly bool clientRunning;
        private readonly bool tracebackAvailable;
        private readonly int filesToDelete;
        private readonly IReadOnlyList<string> extraFiles;

        public PluginRemovalPreview(bool clientRunning, bool tracebackAvailable, int filesToDelete, IReadOnlyList<string> extraFiles)
        {
            this.clientRunning = clientRunning;
            this.tracebackAvailable = tracebackAvailable;
            this.filesToDelete = filesToDelete;
            this.extraFiles = extraFiles;
        }

        public bool ClientRunning() => clientRunning;
        public bool TracebackAvailable() => tracebackAvailable;
        public int FilesToDelete() => filesToDelete;
        public IReadOnlyList<string> ExtraFiles() => extraFiles;
    }

    public enum PluginRemovalResult
    {
        Removed,
        AlreadyGone,
        ClientRunning,
        FileInUse
    }

    public interface IPluginRemover
    {
        PluginRemovalPreview Preview(LoadedPlugin plugin);
        PluginRemovalResult Remove(LoadedPlugin plugin);
    }

    /// <summary>
    /// Deletes a plugin's folder while the game is closed. The folder's bundle manifest
    /// (&lt;F&gt;.manifest) tells the shipped files from those the plugin made.
    /// </summary>
    public sealed class PluginRemover : IPluginRemover
    {
        private const string GameProcessName = "dndclient";
        private readonly IProcessLocator processes;

        public PluginRemover(IProcessLocator processes)
        {
            this.processes = processes;
        }

        public PluginRemovalPreview Preview(LoadedPlugin plugin)
        {
            string folder = plugin.GetFolder();
            string name = Path.GetFileName(folder);
            List<string> files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Select(f => Path.GetRelativePath(folder, f).Replace('\\', '/')).ToList();
            HashSet<string> shipped = null;
            string manifest = Path.Combine(folder, name + ".manifest");
            BundleManifest parsed = File.Exists(manifest) ? BundleManifestReader.Parse(File.ReadAllBytes(manifest)) : null;
            if (parsed != null)
            {
                shipped = new HashSet<string>(parsed.Entries.Select(e => BundleManifestReader.NormalizePath(e.Path)), StringComparer.OrdinalIgnoreCase);
                foreach (string trust in new[] { ".manifest", ".manifest.sig", ".pem", EntitlementResolver.Extension, EntitlementResolver.Extension + ".sig" })
                {
                    shipped.Add(name + trust);
                }
            }
            List<string> extras = shipped == null ? new List<string>() : files.Where(f => !shipped.Contains(BundleManifestReader.NormalizePath(f))).ToList();
            return new PluginRemovalPreview(GameRunning(), shipped != null, files.Count, extras);
        }

        public PluginRemovalResult Remove(LoadedPlugin plugin)
        {
            if (GameRunning())
            {
                return PluginRemovalResult.ClientRunning;
            }
            if (!Directory.Exists(plugin.GetFolder()))
            {
                return PluginRemovalResult.AlreadyGone;
            }
            try
            {
                Directory.Delete(plugin.GetFolder(), true);
                return PluginRemovalResult.Removed;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return PluginRemovalResult.FileInUse;
            }
        }

        private bool GameRunning() => processes.GetProcessesByName(GameProcessName).Count > 0;
    }

    public sealed class PluginEnableEntry
    {
        private readonly string pluginId;
        private readonly string friendlyName;
        private readonly bool enabled;

        public PluginEnableEntry(string pluginId, string friendlyName, bool enabled)
        {
            this.pluginId = pluginId;
            this.friendlyName = friendlyName;
            this.enabled = enabled;
        }

        public string PluginId() => pluginId;
        public string FriendlyName() => friendlyName;
        public bool Enabled() => enabled;
    }

    public interface IDhConfigService
    {
        bool Available();
        string GetLogLevel();
        void SetLogLevel(string level);
        IReadOnlyList<PluginEnableEntry> GetPluginEntries();
        void SetPluginEnabled(string pluginId, bool enabled);
    }

    /// <summary>
    /// The host's config file (FenraVex.json in its data folder): its LogLevel, and the plugin table
    /// GlobalPlugins whose Enabled flags are the default plugin selection. Other settings in it are
    /// kept as they are.
    /// </summary>
    public sealed class DhConfigService : IDhConfigService
    {
        private const string LogLevelKey = "LogLevel";
        private const string PluginsKey = "GlobalPlugins";
        private readonly string configFile;

        public DhConfigService(string configFile)
        {
            this.configFile = configFile;
        }

        public bool Available() => Directory.Exists(Path.GetDirectoryName(configFile));

        public string GetLogLevel() => (string)Read()[LogLevelKey] ?? "INFO";

        public void SetLogLevel(string level)
        {
            JObject config = Read();
            config[LogLevelKey] = level;
            Write(config);
        }

        public IReadOnlyList<PluginEnableEntry> GetPluginEntries() =>
            Plugins(Read()).Where(row => !string.IsNullOrEmpty((string)row["PluginIdRaw"]))
                .OrderBy(row => (int?)row["Order"] ?? 0)
                .Select(row => new PluginEnableEntry((string)row["PluginIdRaw"],
                    string.IsNullOrEmpty((string)row["AssemblyFile"]) ? (string)row["PluginIdRaw"] : Path.GetFileNameWithoutExtension(((string)row["AssemblyFile"]).Replace('\\', '/')),
                    (bool?)row["Enabled"] ?? false))
                .ToList();

        public void SetPluginEnabled(string pluginId, bool enabled)
        {
            JObject config = Read();
            JObject row = Plugins(config).FirstOrDefault(each => (string)each["PluginIdRaw"] == pluginId);
            if (row != null)
            {
                row["Enabled"] = enabled;
                Write(config);
            }
        }

        private static IEnumerable<JObject> Plugins(JObject config) => (config[PluginsKey] as JArray ?? new JArray()).OfType<JObject>();

        private JObject Read() => File.Exists(configFile) ? JObject.Parse(File.ReadAllText(configFile)) : new JObject();

        private void Write(JObject config) => File.WriteAllText(configFile, config.ToString(Formatting.Indented));
    }
}

namespace FenraVex.Common.Plugins
{
    public static class AuthorIdentity
    {
        /// <summary>The author's name, with the importer's id when it differs; "Unknown author" without either.</summary>
        public static string Display(string author, string importer)
        {
            if (string.IsNullOrWhiteSpace(author))
            {
                return string.IsNullOrWhiteSpace(importer) ? "Unknown author" : importer;
            }
            return string.IsNullOrWhiteSpace(importer) || importer == author ? author : author + " (" + importer + ")";
        }
    }
}

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;

namespace CalroZo.Trove.Viewer
{
    internal class TroveViewerSettings
    {
        public string LastServer { get; set; }

        private const int CurrentSettingsVersion = 1;
        public static string TroveFolder;
        /// <summary>
        /// Newtonsoft runs this before reading the file, so a file without a SettingsVersion key
        /// stays at 0 and is migrated, while new instances keep the current version.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing]
        private void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            // Settings saved before the version field existed deserialize as 0.
            SettingsVersion = 0;
        }

        /// <summary>
        /// Upgrades values saved by older versions in place; each step is guarded by the stored
        /// version, so running it again changes nothing.
        /// </summary>
        private void Migrate()
        {
            if (SettingsVersion < 1)
            {
                // Files before version 1 stored Silver, which is reset to Auto; the match ignores
                // case because the style is kept as free text.
                if (string.Equals(HoverFrameStyle, CalroZo.Trove.Viewer.HoverFrameStyle.Silver.ToString(), StringComparison.OrdinalIgnoreCase))
                    HoverFrameStyle = CalroZo.Trove.Viewer.HoverFrameStyle.Auto.ToString();
            }

            // Stamped after the upgrade steps so the next save records the current version.
            SettingsVersion = CurrentSettingsVersion;
        }
        public ConcurrentDictionary<string, List<string>> ExcludedFromSearchingByServer { get; set; } = new ConcurrentDictionary<string, List<string>>();
        public Dictionary<string, string> AliasBySubscriptionKeyHash { get; set; } = new Dictionary<string, string>();
        public ConcurrentDictionary<string, List<AccountFilterPreset>> AccountFilterPresetsByServer { get; set; } = new ConcurrentDictionary<string, List<AccountFilterPreset>>();
        public ConcurrentDictionary<string, string> ActiveAccountFilterPresetByServer { get; set; } = new ConcurrentDictionary<string, string>();
        public string HoverFrameStyle { get; set; } = CalroZo.Trove.Viewer.HoverFrameStyle.Auto.ToString();
        public int SettingsVersion { get; set; } = CurrentSettingsVersion;

        public string GameInstallPath { get; set; }

        // Set on the defaults returned for a file that exists but cannot be read.
        private bool _unreadable;

        /// <summary>
        /// Any failure reading or parsing yields defaults, so callers always get an instance; with
        /// no folder set the empty path never exists and defaults are returned. Defaults for a file
        /// that cannot be read (locked, access denied) are never saved over that file.
        /// </summary>
        public static TroveViewerSettings Load()
        {
            if (!File.Exists(_troveSettingsFile))
                return new TroveViewerSettings();

            try
            {
                var settings = JsonConvert.DeserializeObject<TroveViewerSettings>(File.ReadAllText(_troveSettingsFile));
                // An explicit null in the JSON overrides the initializers, so collections are
                // restored before use.
                settings.AliasBySubscriptionKeyHash ??= new();
                settings.AccountFilterPresetsByServer ??= new();
                settings.ActiveAccountFilterPresetByServer ??= new();
                settings.HoverFrameStyle ??= CalroZo.Trove.Viewer.HoverFrameStyle.Auto.ToString();
                settings.Migrate();
                return settings;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return new TroveViewerSettings { _unreadable = true };
            }
            catch {
                // The file can exist but fail to parse (partial write, hand-edit,
                // schema drift on an old install) - fall back to defaults rather
                // than blocking startup.
                return new TroveViewerSettings();
            }
        }

        public static void SaveSettings(TroveViewerSettings settings)
        {
            // SetFolder must run first; otherwise the path is still empty.
            if (string.IsNullOrEmpty(_troveSettingsFile))
                throw new InvalidOperationException("Settings folder not set. Call SetFolder() first.");
            if (settings._unreadable)
                return;

            File.WriteAllText(_troveSettingsFile, JsonConvert.SerializeObject(settings, Newtonsoft.Json.Formatting.Indented));
        }

        static string _troveSettingsFile = "";
        internal static void SetFolder(string folder)
        {
            TroveFolder = folder;
            _troveSettingsFile = Path.Combine(folder, "viewer-settings.json");
        }

    }
}

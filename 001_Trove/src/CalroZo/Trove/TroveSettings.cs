using System;
using System.IO;
using log4net;
using Newtonsoft.Json;

namespace CalroZo.Trove
{
    /// <summary>
    /// The plugin's own settings, kept as JSON in the plugin folder.
    /// </summary>
    public class TroveSettings
    {
        public const string FileName = "trove-settings.json";

        private static readonly ILog _log = LogManager.GetLogger("Trove.TroveSettings");
        private static TroveSettings _instance = new();
        private string? _file;

        /// <summary>When set, item events inside quests are not recorded.</summary>
        public bool TrackingDisabledInQuests { get; set; }

        public static TroveSettings Instance() => _instance;

        public bool DisableTrackingInQuests() => TrackingDisabledInQuests;

        /// <summary>Reads the settings of a plugin folder; a missing or unreadable file gives the defaults.</summary>
        public static TroveSettings Load(string pluginFolder)
        {
            var file = Path.Combine(pluginFolder ?? string.Empty, FileName);
            var settings = new TroveSettings();

            try
            {
                if (File.Exists(file))
                    settings = JsonConvert.DeserializeObject<TroveSettings>(File.ReadAllText(file)) ?? new TroveSettings();
            }
            catch (Exception ex)
            {
                _log.Warn("Could not read " + file + "; using defaults.", ex);
            }

            settings._file = file;
            _instance = settings;
            return settings;
        }

        public void Save()
        {
            if (_file != null)
                File.WriteAllText(_file, JsonConvert.SerializeObject(this, Formatting.Indented));
        }
    }
}

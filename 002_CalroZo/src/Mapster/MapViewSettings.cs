/*
 * Keeps the overlay's display options as public properties backed by fields whose initializers
 * hold the defaults, and stores them as indented JSON in mapview.json. Only Load sets the file
 * path, so an instance made with new is never written by Save. The expected order is Load, change
 * properties, then Save, and both reading and writing failures are silently ignored.
 */
#nullable disable
using Newtonsoft.Json;
using System.IO;

namespace Mapster
{
    internal sealed class MapViewSettings
    {
        /// <summary>
        /// Each property is stored in the file under its name, so renaming one loses its saved
        /// value on the next Load and the default is used instead.
        /// </summary>
        public bool ShowMonsters { get => _showMonsters; set => _showMonsters = value; }
        public bool ShowNPCs { get => _showNpCs; set => _showNpCs = value; }
        public bool ShowMapNotes { get => _showMapNotes; set => _showMapNotes = value; }
        public bool ShowLabels { get => _showLabels; set => _showLabels = value; }
        public bool ShowBossLabels { get => _showBossLabels; set => _showBossLabels = value; }
        public bool ShowSpoilers { get => _showSpoilers; set => _showSpoilers = value; }
        public bool ShowBreakables { get => _showBreakables; set => _showBreakables = value; }
        public bool ShowOther { get => _showOther; set => _showOther = value; }
        public bool FadeByDistance { get => _fadeByDistance; set => _fadeByDistance = value; }
        public bool ShowCrowdsourced { get => _showCrowdsourced; set => _showCrowdsourced = value; }
        public bool HideWindowBar { get => _hideWindowBar; set => _hideWindowBar = value; }
        public float FadeDistance { get => _fadeDistance; set => _fadeDistance = value; }
        public float FadeMinOpacity { get => _fadeMinOpacity; set => _fadeMinOpacity = value; }
        public bool ShowPath { get => _showPath; set => _showPath = value; }
        public float Zoom { get => _zoom; set => _zoom = value; }
        public float UiScale { get => _uiScale; set => _uiScale = value; }
        public int WindowX { get => _windowX; set => _windowX = value; }
        public int WindowY { get => _windowY; set => _windowY = value; }
        public int WindowW { get => _windowW; set => _windowW = value; }
        public int WindowH { get => _windowH; set => _windowH = value; }

        /// <summary>
        /// Newtonsoft runs these initializers before applying the JSON, so any key missing from the
        /// file keeps the default given here.
        /// </summary>
        private bool _showMonsters = true;
        private bool _showNpCs = true;
        private bool _showMapNotes = true;
        private bool _showLabels = false;
        private bool _showBossLabels = true;
        private bool _showSpoilers = false;
        private bool _showBreakables = false;
        private bool _showOther = true;
        private bool _fadeByDistance = false;
        private bool _showCrowdsourced = true;
        private bool _hideWindowBar = false;
        private float _fadeDistance = 30f;
        private float _fadeMinOpacity = 15f;
        private bool _showPath = false;
        private float _zoom = 1f;
        private float _uiScale = 1f;
        private int _windowX = int.MinValue;
        private int _windowY = int.MinValue;
        private int _windowW = 760;
        private int _windowH = 800;

        [JsonIgnore]
        private string _filePath;

        public static MapViewSettings Load(string directory)
        {
            string path = Path.Combine(directory, "mapview.json");
            MapViewSettings settings = null;
            // A missing file, an unreadable file or malformed JSON leaves settings null. A file
            // holding only the JSON literal null makes DeserializeObject return null too. All of
            // these end in defaults below.
            try { if (File.Exists(path)) settings = JsonConvert.DeserializeObject<MapViewSettings>(File.ReadAllText(path)); } catch { }
            if (settings == null) settings = new MapViewSettings();
            // This is set on both branches, so every loaded instance saves back to the file it was
            // read from.
            settings._filePath = path;
            return settings;
        }

        public void Save()
        {
            // The whole file is overwritten. Any write error is swallowed, so callers get no sign
            // that nothing was saved.
            try { if (_filePath != null) File.WriteAllText(_filePath, JsonConvert.SerializeObject(this, Formatting.Indented)); } catch { }
        }
    }
}

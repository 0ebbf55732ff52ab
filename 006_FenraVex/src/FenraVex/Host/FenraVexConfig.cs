using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using FenraVex.Core.Settings;
using ImGuiNET;
using Newtonsoft.Json;

namespace FenraVex.Common
{
    /// <summary>The host's settings file: shared settings, the plugin table and one section per account.</summary>
    public class FenraVexConfig
    {
        [JsonIgnore] public string FilePath { get; set; }
        public List<SubscriptionConfig> Accounts { get; set; } = new List<SubscriptionConfig>();
        public List<PluginConfiguration> GlobalPlugins { get; set; } = new List<PluginConfiguration>();
        public List<HotkeyBinding> Hotkeys { get; set; } = HotkeyDefaults.Create();
        public string UiFont { get; set; }
        public int UiScalePercent { get; set; } = 100;
        public int FontScalePercent { get; set; } = 100;
        public int ToolbarIconSize { get; set; } = 32;
        [JsonIgnore] public float ScaledToolbarIconSize => ToolbarIconSize * UiScalePercent / 100f;
        public bool CtrlTabWindowCycling { get; set; } = true;
        public string LogLevel { get; set; } = "INFO";
        public string NoticeDismissedVersion { get; set; }
        public bool WindowTitleEnabled { get; set; }
        public bool WindowTitleShowProcessId { get; set; }
        public string WindowTitleFormat { get; set; }

        public HotkeyBinding FindHotkey(HotkeyAction action)
        {
            string name = action.ToString();
            return Hotkeys?.FirstOrDefault(each => each != null && each.Action == name);
        }
    }

    /// <summary>Settings of one game account, keyed by the client's subscription key.</summary>
    public class SubscriptionConfig
    {
        public string SubscriptionKey { get; set; }
        public Dictionary<string, bool> PluginEnabled { get; set; } = new Dictionary<string, bool>();
        public bool ToolbarVisible { get; set; } = true;
        public bool ToolbarDockingEnabled { get; set; } = true;
        public string ToolbarDockEdge { get; set; } = "None";
        public bool ToolbarIdleDim { get; set; }
        public Point ToolbarLocation { get; set; } = new Point(100, 10);
    }

    /// <summary>A hotkey chord: an ImGuiKey value and its modifiers, bound to a <see cref="HotkeyAction"/> by name.</summary>
    public class HotkeyBinding
    {
        public string Action { get; set; }
        public int Key { get; set; }
        public bool Ctrl { get; set; }
        public bool Shift { get; set; }
        public bool Alt { get; set; }
        [JsonIgnore] public bool IsBound => Key != 0;

        public bool TryGetAction(out HotkeyAction action) => Enum.TryParse(Action, out action);

        public bool SameChord(HotkeyBinding other) =>
            other != null && IsBound && other.Key == Key && other.Ctrl == Ctrl && other.Shift == Shift && other.Alt == Alt;
    }

    public static class HotkeyDefaults
    {
        /// <summary>One binding per action; the two lifelines (settings, bar) start bound.</summary>
        public static List<HotkeyBinding> Create()
        {
            return Enum.GetValues<HotkeyAction>().Select(action => new HotkeyBinding
            {
                Action = action.ToString(),
                Key = action == HotkeyAction.ToggleSettings || action == HotkeyAction.ToggleToolbar ? (int)ImGuiKey.GraveAccent : 0,
                Ctrl = action == HotkeyAction.ToggleSettings || action == HotkeyAction.ToggleToolbar,
                Shift = action == HotkeyAction.ToggleToolbar
            }).ToList();
        }
    }

    /// <summary>Keys a hotkey may use: named keys, not modifiers alone nor mouse/gamepad codes.</summary>
    public static class KeyFilter
    {
        public static bool IsBindable(int key)
        {
            var k = (ImGuiKey)key;
            if (k < ImGuiKey.Tab || k >= ImGuiKey.GamepadStart) return false;
            return k != ImGuiKey.LeftCtrl && k != ImGuiKey.RightCtrl && k != ImGuiKey.LeftShift && k != ImGuiKey.RightShift
                && k != ImGuiKey.LeftAlt && k != ImGuiKey.RightAlt && k != ImGuiKey.LeftSuper && k != ImGuiKey.RightSuper
                && k != ImGuiKey.Escape;
        }
    }

    /// <summary>Reads and writes <see cref="FenraVexConfig"/> as JSON.</summary>
    public static class ConfigStore
    {
        public const string FileName = "FenraVex.json";
        private static readonly object Sync = new object();

        /// <summary>Saves to <paramref name="path"/>, or to the config's own FilePath when null.</summary>
        public static void Save(FenraVexConfig config, string path)
        {
            if (config == null) return;
            path ??= config.FilePath;
            if (string.IsNullOrEmpty(path)) return;
            lock (Sync)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                string temp = path + ".tmp";
                File.WriteAllText(temp, JsonConvert.SerializeObject(config, Formatting.Indented));
                File.Move(temp, path, true);
            }
        }

        /// <summary>Reads the config file of a folder, or a new config bound to that file when it is absent.</summary>
        public static FenraVexConfig Load(string configFolder)
        {
            string path = Path.Combine(configFolder, FileName);
            FenraVexConfig config = File.Exists(path)
                ? JsonConvert.DeserializeObject<FenraVexConfig>(File.ReadAllText(path), new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace })
                : null;
            config ??= new FenraVexConfig();
            config.FilePath = path;
            config.Hotkeys ??= HotkeyDefaults.Create();
            return config;
        }
    }
}

namespace FenraVex.Core.Settings
{
    /// <summary>One row of the plugin table: the library, its order and what the loader found out about it.</summary>
    public class PluginConfiguration : ICloneable
    {
        public object Clone() => MemberwiseClone();

        public string PluginIdRaw { get; set; }
        public bool Enabled { get; set; }
        public int Order { get; set; }
        public string AssemblyFile { get; set; }
        [JsonIgnore] public System.Reflection.Assembly Assembly { get; set; }
        [JsonIgnore] public bool Incompatible { get; set; }
        [JsonIgnore] public string IncompatibleReason { get; set; }
        [JsonIgnore] public bool Validated { get; set; }
        [JsonIgnore] public string AuthorDisplay { get; set; }
        [JsonIgnore] public string Notice { get; set; }
    }
}

/*
 * Holds the follow tool's twelve hotkey bindings, loaded from and saved to HotKeys.json in a given
 * folder. Load is the only code that sets FilePath, and Save writes to that path, so a usable
 * instance comes from Load. IsAnyHotkey compares an incoming key event with every binding that is
 * set and stops at the first match.
 */
using System.IO;
using Newtonsoft.Json;
using CalroZo.Sdk.Events;

namespace AutoFollow;

public class HotKeysConfig
{
    [JsonProperty("FollowHotkey")]
    public HotKeyBinding FollowHotkey { get; set; }

    [JsonProperty("ToggleHotkey")]
    public HotKeyBinding ToggleHotkey { get; set; }

    [JsonProperty("PassAllItemsHotkey")]
    public HotKeyBinding PassAllItemsHotkey { get; set; }

    [JsonProperty("PassOneItemHotkey")]
    public HotKeyBinding PassOneItemHotkey { get; set; }

    [JsonProperty("FollowMeNowHotkey")]
    public HotKeyBinding FollowMeNowHotkey { get; set; }

    [JsonProperty("LootAllHotkey")]
    public HotKeyBinding LootAllHotkey { get; set; }

    [JsonProperty("AllStopHotkey")]
    public HotKeyBinding AllStopHotkey { get; set; }

    [JsonProperty("DimensionDoorHotkey")]
    public HotKeyBinding DimensionDoorHotkey { get; set; }

    [JsonProperty("UseLeaderSelectionHotkey")]
    public HotKeyBinding UseLeaderSelectionHotkey { get; set; }

    [JsonProperty("FollowDistanceNearHotkey")]
    public HotKeyBinding FollowDistanceNearHotkey { get; set; }

    [JsonProperty("FollowDistanceMidHotkey")]
    public HotKeyBinding FollowDistanceMidHotkey { get; set; }

    [JsonProperty("FollowDistanceFarHotkey")]
    public HotKeyBinding FollowDistanceFarHotkey { get; set; }

    /// <summary>
    /// JsonIgnore keeps the path out of the file, so Load must set it again after deserializing.
    /// </summary>
    [JsonIgnore]
    internal string FilePath { get; private set; }

    /// <summary>
    /// Null hotkeys are skipped; the list must be extended when a hotkey property is added.
    /// </summary>
    internal bool IsAnyHotkey(HotKeyEventArgs args)
    {
        // The array is rebuilt on each call, so it always reflects the current bindings. The order
        // does not change the result, because any single match returns true.
        HotKeyBinding[] hotkeys = new HotKeyBinding[12]
        {
            FollowHotkey, ToggleHotkey, PassAllItemsHotkey, PassOneItemHotkey, FollowMeNowHotkey, LootAllHotkey, AllStopHotkey, DimensionDoorHotkey, UseLeaderSelectionHotkey, FollowDistanceNearHotkey,
            FollowDistanceMidHotkey, FollowDistanceFarHotkey
        };
        foreach (HotKeyBinding hotkey in hotkeys)
        {
            if (hotkey != null && hotkey.Matches(args))
            {
                return true;
            }
        }
        return false;
    }

    internal void Save()
    {
        // No null handling is configured, so unset hotkeys are written as explicit null entries.
        string contents = JsonConvert.SerializeObject(this, Formatting.Indented);
        File.WriteAllText(FilePath, contents);
    }

    /// <summary>
    /// A missing file is written immediately with all hotkeys null. An unreadable file throws here
    /// instead of falling back to defaults, and a file containing "null" leads to a
    /// NullReferenceException on the next line.
    /// </summary>
    internal static HotKeysConfig Load(string directory)
    {
        string text = Path.Combine(directory, "HotKeys.json");
        if (!File.Exists(text))
        {
            // The new instance gets its path before Save, because Save writes to FilePath.
            HotKeysConfig config = new HotKeysConfig
            {
                FilePath = text
            };
            config.Save();
            return config;
        }
        HotKeysConfig config2 = JsonConvert.DeserializeObject<HotKeysConfig>(File.ReadAllText(text));
        // The deserialized object has no path, since the file never stores one, and a later Save
        // would fail without it.
        config2.FilePath = text;
        return config2;
    }
}

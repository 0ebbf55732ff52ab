using System.IO;
using Newtonsoft.Json;
using CalroZo.Sdk.Events;

namespace 렺;

public class HotKeysConfig
{
    [JsonProperty("FollowHotkey")]
    public 렸 FollowHotkey { get; set; }

    [JsonProperty("ToggleHotkey")]
    public 렸 ToggleHotkey { get; set; }

    [JsonProperty("PassAllItemsHotkey")]
    public 렸 PassAllItemsHotkey { get; set; }

    [JsonProperty("PassOneItemHotkey")]
    public 렸 PassOneItemHotkey { get; set; }

    [JsonProperty("FollowMeNowHotkey")]
    public 렸 FollowMeNowHotkey { get; set; }

    [JsonProperty("LootAllHotkey")]
    public 렸 LootAllHotkey { get; set; }

    [JsonProperty("AllStopHotkey")]
    public 렸 AllStopHotkey { get; set; }

    [JsonProperty("DimensionDoorHotkey")]
    public 렸 DimensionDoorHotkey { get; set; }

    [JsonProperty("UseLeaderSelectionHotkey")]
    public 렸 UseLeaderSelectionHotkey { get; set; }

    [JsonProperty("FollowDistanceNearHotkey")]
    public 렸 FollowDistanceNearHotkey { get; set; }

    [JsonProperty("FollowDistanceMidHotkey")]
    public 렸 FollowDistanceMidHotkey { get; set; }

    [JsonProperty("FollowDistanceFarHotkey")]
    public 렸 FollowDistanceFarHotkey { get; set; }

    [JsonIgnore]
    internal string FilePath { get; private set; }

    /// <summary>
    /// Null hotkeys are skipped; the list must be extended when a hotkey property is added.
    /// </summary>
    internal bool IsAnyHotkey(HotKeyEventArgs args)
    {
        렸[] obj = new 렸[12]
        {
            FollowHotkey, ToggleHotkey, PassAllItemsHotkey, PassOneItemHotkey, FollowMeNowHotkey, LootAllHotkey, AllStopHotkey, DimensionDoorHotkey, UseLeaderSelectionHotkey, FollowDistanceNearHotkey,
            FollowDistanceMidHotkey, FollowDistanceFarHotkey
        };
        foreach (렸 hotkey in obj)
        {
            if (hotkey != null && hotkey.렺(args))
            {
                return true;
            }
        }
        return false;
    }

    internal void Save()
    {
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
            HotKeysConfig config = new HotKeysConfig
            {
                FilePath = text
            };
            config.Save();
            return config;
        }
        HotKeysConfig config2 = JsonConvert.DeserializeObject<HotKeysConfig>(File.ReadAllText(text));
        config2.FilePath = text;
        return config2;
    }
}

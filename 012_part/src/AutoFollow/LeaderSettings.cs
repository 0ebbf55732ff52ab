/*
 * The leader's own settings, one JSON file per character id under LeadingConfigs: the follow
 * distance it publishes to its followers with three presets, what it draws for its followers
 * (hireling bars, vitals, rings) and the trigger mappings from its inputs and keys to the
 * followers' hotbar slots. Also the small enums and unit helpers the window and the hotkeys share.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace AutoFollow;

public class LeaderSettings
{
    public const float MinFollowDistance = 1f;
    public const float MaxFollowDistance = 5f;

    [JsonIgnore]
    public ulong CharacterId { get; private set; }

    [JsonIgnore]
    internal string FilePath { get; private set; }

    public float FollowDistance { get; set; } = 2f;
    public float PresetNear { get; set; } = 1.5f;
    public float PresetMid { get; set; } = 3f;
    public float PresetFar { get; set; } = 5f;
    public bool ShowFollowerHotbars { get; set; } = true;
    public bool ShowNameAndVitals { get; set; } = true;
    public bool ShowFollowerRings { get; set; } = true;
    public RingStyle FollowerRingStyle { get; set; }
    public bool LeftBehindSounds { get; set; }
    public List<FollowerEntry> Followers { get; set; } = new List<FollowerEntry>();

    /// <summary>
    /// A missing or unparsable file gives the defaults, still bound to the id and path so that the
    /// first Save creates the file. A file that cannot be read gives the defaults without a path,
    /// so Save leaves that file untouched.
    /// </summary>
    internal static LeaderSettings Load(ulong id, string directory)
    {
        string path = Path.Combine(directory ?? "", "LeadingConfigs", $"0x{id:X16}.json");
        LeaderSettings settings = null;
        if (File.Exists(path))
        {
            try
            {
                settings = JsonConvert.DeserializeObject<LeaderSettings>(File.ReadAllText(path));
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return new LeaderSettings { CharacterId = id };
            }
            catch
            {
            }
        }
        settings ??= new LeaderSettings();
        settings.CharacterId = id;
        settings.FilePath = path;
        return settings;
    }

    public void Save()
    {
        if (CharacterId == 0 || string.IsNullOrEmpty(FilePath))
            return;
        Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
        File.WriteAllText(FilePath, JsonConvert.SerializeObject(this, Formatting.Indented));
    }
}

/// <summary>One follower of this leader and the hotbars of that follower that have triggers.</summary>
public class FollowerEntry
{
    public ulong CharacterId { get; set; }
    public string Name { get; set; }
    public List<HotbarMapping> Hotbars { get; set; } = new List<HotbarMapping>();
}

/// <summary>A follower hotbar (0-based Index); Render shows it as hireling bar number HirelingNumber.</summary>
public class HotbarMapping
{
    public int Index { get; set; }
    public bool Render { get; set; }
    public int HirelingNumber { get; set; } = 1;
    public List<SlotMapping> Slots { get; set; } = new List<SlotMapping>();
}

public class SlotMapping
{
    public int Index { get; set; }
    public List<SlotBinding> Bindings { get; set; } = new List<SlotBinding>();
}

/// <summary>Either a game input id or a raw key gesture; the input id wins when both are set.</summary>
public class SlotBinding
{
    public uint? InputId { get; set; }
    public HotKeyBinding Key { get; set; }
}

public enum RingStyle
{
    Flat,
    Skirt
}

/// <summary>The hotkey rows of the Hotkeys tab, in the order of HotKeysConfig.</summary>
public enum HotkeyAction
{
    None,
    Follow,
    PauseFollowers,
    PassAllItems,
    PassOneItem,
    FollowMeNow,
    LootAll,
    AllStop,
    UseDimensionDoor,
    UseWhatImUsing,
    DistanceNear,
    DistanceMid,
    DistanceFar
}

/// <summary>Follow distances are stored and shown in the same unit; the range is 1 to 5.</summary>
internal static class DistanceUnits
{
    public static float ToDisplay(float value) => value;

    public static float FromDisplay(float value) => Clamp(value);

    public static float Clamp(float value) => float.IsNaN(value)
        ? LeaderSettings.MinFollowDistance
        : System.Math.Clamp(value, LeaderSettings.MinFollowDistance, LeaderSettings.MaxFollowDistance);
}

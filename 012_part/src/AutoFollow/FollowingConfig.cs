/*
 * Holds one character's follow settings and stores them with Json.NET in a file under a
 * FollowingConfigs folder, named from the id. Load builds an instance from that file or from
 * defaults, then sets its id and path. Save writes the instance back as indented JSON. Json.NET
 * only assigns keys that are present, so keys missing from an older file keep the defaults set
 * here. The shared current instance starts as a default with id 0 and no path, so Save does
 * nothing on it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace AutoFollow;

public class FollowingConfig
{
    private ulong _id;

    private string _filePath;

    public const float MinPassLootDelaySeconds = 1f;

    public const float MaxPassLootDelaySeconds = 6f;

    /// <summary>
    /// Starts with Id 0 and a null FilePath, and Save skips both of those cases, so saving this
    /// default writes no file.
    /// </summary>
    private static FollowingConfig _current = new FollowingConfig();

    internal FollowingConfig()
    {
    }

    [JsonProperty("Id")]
    public ulong Id
    {
        get
        {
            return _id;
        }
        set
        {
            _id = value;
        }
    }

    /// <summary>
    /// The path is never written to the file. Load rebuilds it from the id and directory each time.
    /// </summary>
    [JsonIgnore]
    internal string FilePath
    {
        get
        {
            return _filePath;
        }
        private set
        {
            _filePath = value;
        }
    }

    public static FollowingConfig GetCurrent()
    {
        return _current;
    }

    private static void SetCurrent(FollowingConfig config)
    {
        _current = config;
    }

    [JsonProperty("Targets")]
    public List<PartyMember> Targets { get; set; } = new List<PartyMember>();

    [JsonProperty("QuestEntering")]
    public bool? QuestEntering { get; set; } = true;

    [JsonProperty("JumpWithTarget")]
    public bool? JumpWithTarget { get; set; } = true;

    [JsonProperty("UsingGamepad")]
    public bool? UsingGamepad { get; set; } = false;

    [JsonProperty("MountWithTarget")]
    public bool? MountWithTarget { get; set; } = true;

    [JsonProperty("MimicTargeting")]
    public bool? MimicTargeting { get; set; } = true;

    [JsonProperty("FaceLeaderTarget")]
    public bool FaceLeaderTarget { get; set; } = true;

    [JsonProperty("MimicUsage")]
    public bool? MimicUsage { get; set; } = true;

    [JsonProperty("QuestAdvancement")]
    public bool? QuestAdvancement { get; set; } = true;

    [JsonProperty("RecallWithLeader")]
    public bool? RecallWithLeader { get; set; } = true;

    [JsonProperty("PassLootToLeader")]
    public bool? PassLootToLeader { get; set; } = false;

    [JsonProperty("PassLootDelaySeconds")]
    public float PassLootDelaySeconds { get; set; } = 2f;

    /// <summary>
    /// Math.Clamp returns NaN when given NaN, so NaN is mapped to the 2-second default instead.
    /// Other values are bounded: 0.5 gives 1, 10 gives 6 and 3 stays 3.
    /// </summary>
    internal static float ClampPassLootDelay(float seconds)
    {
        if (float.IsNaN(seconds))
        {
            return 2f;
        }
        return Math.Clamp(seconds, MinPassLootDelaySeconds, MaxPassLootDelaySeconds);
    }

    [JsonProperty("AutoPauseWhenInUse")]
    public bool? AutoPauseWhenInUse { get; set; } = true;

    [JsonProperty("AcceptQuestShares")]
    public bool? AcceptQuestShares { get; set; } = true;

    [JsonProperty("AcceptAirshipInvites")]
    public bool? AcceptAirshipInvites { get; set; } = true;

    [JsonProperty("AcceptPartyInvitations")]
    public bool? AcceptPartyInvitations { get; set; } = true;

    [JsonProperty("AcceptGreaterTeleports")]
    public bool? AcceptGreaterTeleports { get; set; } = true;

    [JsonProperty("CloseExplorerJournals")]
    public bool? CloseExplorerJournals { get; set; } = true;

    [JsonProperty("DoTraps")]
    public bool? DoTraps { get; set; } = false;

    [JsonProperty("MimicTeleporting")]
    public bool? MimicTeleporting { get; set; } = true;

    [JsonProperty("AutoDimensionDoor")]
    public bool? AutoDimensionDoor { get; set; } = false;

    [JsonProperty("DimensionDoorOnCommand")]
    public bool? DimensionDoorOnCommand { get; set; } = true;

    [JsonProperty("AttackWithLeader")]
    public bool? AttackWithLeader { get; set; } = false;

    [JsonProperty("BlockWithLeader")]
    public bool? BlockWithLeader { get; set; } = false;

    [JsonProperty("AcceptResurrections")]
    public bool? AcceptResurrections { get; set; } = true;

    [JsonProperty("ShowLeaderRing")]
    public bool ShowLeaderRing { get; set; } = true;

    /// <summary>
    /// This property has no initializer, so a new config and a file without this key both use the
    /// enum's zero value.
    /// </summary>
    [JsonProperty("LeaderRingStyle")]
    public RingStyle LeaderRingStyle { get; set; }

    /// <summary>
    /// Returns null only for id 0; a missing or unparsable file yields a default config that still
    /// gets the id and path, so a later Save creates the file. A file that cannot be read yields a
    /// default config without a path, so Save leaves that file untouched.
    /// </summary>
    internal static FollowingConfig Load(ulong id, string directory)
    {
        if (id == 0L)
        {
            return null;
        }
        // The id is written as 16 uppercase hex digits, so id 26 becomes
        // "0x000000000000001A.json".
        string text = $"0x{id:X16}.json";
        // A null directory gives a path relative to the working directory.
        string path = Path.Combine(directory ?? "", "FollowingConfigs", text);
        FollowingConfig config = null;
        if (File.Exists(path))
        {
            try
            {
                // A file whose content is the JSON literal null deserializes to null, and the
                // check below then falls back to defaults.
                config = JsonConvert.DeserializeObject<FollowingConfig>(File.ReadAllText(path));
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return new FollowingConfig { Id = id };
            }
            catch
            {
            }
        }
        if (config == null)
        {
            config = new FollowingConfig();
        }
        // The requested id replaces any Id stored in the file, so the Id always matches the file
        // name it came from.
        config.Id = id;
        config.FilePath = path;
        return config;
    }

    public void Save()
    {
        if (this.Id != 0L && !string.IsNullOrEmpty(this.FilePath))
        {
            // Creates the FollowingConfigs folder the first time a config is saved. It does
            // nothing if the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(this.FilePath));
            string contents = JsonConvert.SerializeObject(this, Formatting.Indented);
            File.WriteAllText(this.FilePath, contents);
        }
    }
}

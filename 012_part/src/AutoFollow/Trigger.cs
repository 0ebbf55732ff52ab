/*
 * Holds one trigger entry with an item action, a hotkey or a follower action under short JSON
 * keys. Unset fields are left out when serialized.
 */
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace AutoFollow;

public class Trigger
{
    [JsonProperty("ia", NullValueHandling = NullValueHandling.Ignore)]
    public uint? ItemAction { get; set; }

    [JsonProperty("hk", NullValueHandling = NullValueHandling.Ignore)]
    public HotKeyBinding HotKey { get; set; }

    [JsonProperty("fa", NullValueHandling = NullValueHandling.Ignore)]
    public uint? FollowerAction { get; set; }
}

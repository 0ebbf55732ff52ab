/*
 * Holds an item's material, current and maximum durability, and hardness, each optional and
 * omitted from JSON when null. Unlike Item.Durability, no uint.MaxValue check applies to these
 * durability values.
 */
using Newtonsoft.Json;

namespace CalroZo.Trove.Common.Models;

public class ItemPhysicalDetails
{
    [JsonProperty("MaterialId", NullValueHandling = NullValueHandling.Ignore)]
    public uint? MaterialId { get; set; }

    [JsonProperty("MaterialName", NullValueHandling = NullValueHandling.Ignore)]
    public string MaterialName { get; set; }

    [JsonProperty("CurrentDurability", NullValueHandling = NullValueHandling.Ignore)]
    public uint? CurrentDurability { get; set; }

    [JsonProperty("MaximumDurability", NullValueHandling = NullValueHandling.Ignore)]
    public uint? MaximumDurability { get; set; }

    [JsonProperty("Hardness", NullValueHandling = NullValueHandling.Ignore)]
    public int? Hardness { get; set; }
}

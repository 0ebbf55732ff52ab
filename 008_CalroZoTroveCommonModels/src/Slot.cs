/*
 * Describes one augment slot on an item, read and written as JSON.
 */
using Newtonsoft.Json;

namespace CalroZo.Trove.Common.Models;

public class Slot {
    /// <summary>
    /// Defaulted as an empty string
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string Color { get; set; } = string.Empty;

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string Name { get; set; }

    /// <summary>
    /// When this is null, the hover text lists the slot's effect as Empty.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public Effect Effect { get; set; }
}

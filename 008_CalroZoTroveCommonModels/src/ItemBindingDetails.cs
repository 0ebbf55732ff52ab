/*
 * Carries an item's binding state as a BindingStatus plus separate optional flags, each omitted
 * from JSON when null.
 */
using Newtonsoft.Json;

namespace CalroZo.Trove.Common.Models;

public class ItemBindingDetails
{

    /// <summary>
    /// Unlike Item.Binding, Unknown is not mapped to null here. Only an actual null is left out.
    /// </summary>
    [JsonProperty("Status", NullValueHandling = NullValueHandling.Ignore)]
    public BindingStatus? Status { get; set; }

    [JsonProperty("BindsOnAcquire", NullValueHandling = NullValueHandling.Ignore)]
    public bool? BindsOnAcquire { get; set; }

    [JsonProperty("BindsOnEquip", NullValueHandling = NullValueHandling.Ignore)]
    public bool? BindsOnEquip { get; set; }

    [JsonProperty("IsBound", NullValueHandling = NullValueHandling.Ignore)]
    public bool? IsBound { get; set; }

    [JsonProperty("BoundToAccount", NullValueHandling = NullValueHandling.Ignore)]
    public bool? BoundToAccount { get; set; }
}

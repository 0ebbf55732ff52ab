/*
 * Describes weapon damage as a die count, sides per die and a flat bonus, each optional and
 * omitted from JSON when null.
 */
using Newtonsoft.Json;

namespace CalroZo.Trove.Common.Models;

public class ItemDamageDice
{
    [JsonProperty("DieCount", NullValueHandling = NullValueHandling.Ignore)]
    public int? DieCount { get; set; }

    [JsonProperty("DieSides", NullValueHandling = NullValueHandling.Ignore)]
    public int? DieSides { get; set; }

    [JsonProperty("BonusConstant", NullValueHandling = NullValueHandling.Ignore)]
    public int? BonusConstant { get; set; }
}

/*
 * Holds an armor piece's numeric stats for JSON, each dropped from the output when null. It adds a
 * computed total that combines the base armor bonus with the enhancement bonus.
 */
using Newtonsoft.Json;

namespace CalroZo.Trove.Common.Models;

public class ItemArmorDetails
{
    [JsonProperty("ArmorBonus", NullValueHandling = NullValueHandling.Ignore)]
    public int? ArmorBonus { get; set; }

    [JsonProperty("EnhancementBonus", NullValueHandling = NullValueHandling.Ignore)]
    public int? EnhancementBonus { get; set; }

    [JsonProperty("MaxDexBonus", NullValueHandling = NullValueHandling.Ignore)]
    public int? MaxDexBonus { get; set; }

    [JsonProperty("ArmorCheckPenalty", NullValueHandling = NullValueHandling.Ignore)]
    public int? ArmorCheckPenalty { get; set; }

    [JsonProperty("SpellFailureChance", NullValueHandling = NullValueHandling.Ignore)]
    public float? SpellFailureChance { get; set; }

    /// <summary>
    /// Null whenever ArmorBonus is null, even if an enhancement exists. Otherwise a missing
    /// enhancement counts as 0, so ArmorBonus 5 with EnhancementBonus 2 gives 7.
    /// </summary>
    [JsonIgnore]
    public int? TotalArmorBonus
    {
        get { return (ArmorBonus is null)?null:(ArmorBonus + (EnhancementBonus ?? 0)); }
    }
}

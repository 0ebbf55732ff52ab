/*
 * Holds the weapon-specific data of an item for Newtonsoft JSON. Each JSON key is set to the
 * property's own name through nameof, and null values are left out when written and ignored when
 * read.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CalroZo.Trove.Common.Models;

public class ItemWeaponDetails() {
    /// <summary>
    /// ItemTextHoverFormatter treats null as 1 and prints the multiplier only when it is not 1.
    /// </summary>
    [JsonProperty(
        NullValueHandling = NullValueHandling.Ignore,
        PropertyName      = nameof(BaseDamageDiceMultiplier))]
    public float? BaseDamageDiceMultiplier { get; set; }

    [JsonProperty(
        NullValueHandling = NullValueHandling.Ignore,
        PropertyName      = nameof(RawDamageExpression))]
    public string RawDamageExpression { get; set; }

    [JsonProperty(
        NullValueHandling = NullValueHandling.Ignore,
        PropertyName      = nameof(DamageDice))]
    public List<ItemDamageDice> DamageDice { get; set; }

    /// <summary>
    /// Shown in the damage line as + n, and only when non-zero.
    /// </summary>
    [JsonProperty(
        NullValueHandling = NullValueHandling.Ignore,
        PropertyName      = nameof(EnhancementBonus))]
    public int? EnhancementBonus { get; set; }

    [JsonProperty(
        NullValueHandling = NullValueHandling.Ignore,
        PropertyName      = nameof(DamageTypes))]
    public List<string>
        DamageTypes { get; set; }

    /// <summary>
    /// The formatter treats a null range as 1 and a null multiplier as 2; a range of n covers rolls
    /// 21-n through 20.
    /// </summary>
    [JsonProperty(
        NullValueHandling = NullValueHandling.Ignore,
        PropertyName      = nameof(CriticalThreatRange))]
    public int? CriticalThreatRange { get; set; }

    [JsonProperty(
        NullValueHandling = NullValueHandling.Ignore,
        PropertyName      = nameof(CriticalMultiplier))]
    public int? CriticalMultiplier { get; set; }

    [JsonProperty(
        NullValueHandling = NullValueHandling.Ignore,
        PropertyName      = nameof(AttackTypes))]
    public List<string>
        AttackTypes { get; set; }

    [JsonProperty(
        NullValueHandling = NullValueHandling.Ignore,
        PropertyName      = nameof(AttackAbilities))]
    public List<string>
        AttackAbilities { get; set; }

    [JsonProperty(
        NullValueHandling = NullValueHandling.Ignore,
        PropertyName      = nameof(DamageAbilities))]
    public List<string>
        DamageAbilities { get; set; }
}

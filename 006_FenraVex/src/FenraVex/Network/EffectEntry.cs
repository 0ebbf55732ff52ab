/*
 * One effect on an entity as the client reports it: the effect's data id and instance id, its
 * stack, duration and ablative values, when it was applied, and its own properties.
 */
using System;
using System.Collections.Generic;
using CalroZo.Sdk.Properties;

namespace FenraVex.Network;

internal sealed class EffectEntry
{
    public int EffectDid { get; set; }

    public int? EffectId { get; set; }

    public int? StackSize { get; set; }

    /// <summary>Seconds; -1 for an effect that does not expire.</summary>
    public float? Duration { get; set; }

    public DateTime CreatedDateTime { get; set; } = DateTime.UtcNow;

    public double? ApplicationTimestamp { get; set; }

    public int? AblativeReduction { get; set; }

    public int? AblativeResistance { get; set; }

    public List<IProperty> Properties { get; set; } = new();
}

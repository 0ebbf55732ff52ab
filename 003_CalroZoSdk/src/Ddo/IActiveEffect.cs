/*
 * Read-only view of an active effect's identity, timing, ablative values and properties; only
 * TimerUpdatedDate and IsPaused can be set, and the nullable members may have no value.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using CalroZo.Sdk.Properties;

#endregion

namespace CalroZo.Sdk.Ddo;

public interface IActiveEffect
{
    int EffectDid { get; }
    int EffectId { get; }
    int? StackSize { get; }
    float? Duration { get; }
    int AblativeReduction { get; }
    int AblativeResistance { get; }
    double? ApplicationTimestamp { get; }
    List<IProperty> Properties { get; }
    DateTime? Expiration { get; }
    DateTime? TimerUpdatedDate { get; set; }
    DateTime Created { get; }
    bool IsPaused { get; set; }
}

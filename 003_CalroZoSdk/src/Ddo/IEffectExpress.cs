namespace CalroZo.Sdk.Ddo;

using System.Collections.Generic;
using CalroZo.Sdk.Properties;

/// <summary>
/// A compact "express" snapshot of an active effect, used in batch/detailed views.
/// </summary>
public interface IEffectExpress
{
    /// <summary>
    /// Every field besides EffectDid may be missing in an express snapshot.
    /// </summary>
    int EffectDid { get; }
    int? EffectId { get; }
    int? StackSize { get; }
    float? Duration { get; }
    int? AblativeReduction { get; }
    int? AblativeResistance { get; }
    double? ApplicationTimestamp { get; }
    /// <summary>
    /// CreatedDateTime is when this snapshot was made locally, not when the effect was applied.
    /// </summary>
    DateTime CreatedDateTime { get; }
    List<IProperty> Properties { get; }
}

namespace CalroZo.Sdk.Ddo;

using System.Collections.Generic;
using CalroZo.Sdk.Properties;

/// <summary>
/// A full attribute dump for one active effect: identity, spell DID, optional duration and
/// application timestamp, and all attached properties.
/// </summary>
public interface IEffectDialog
{
    /// <summary>
    /// EffectDid is the effect definition; EffectId is the active instance, so two instances of one
    /// effect differ only by id.
    /// </summary>
    int EffectDid { get; }
    long EffectSource { get; }
    long EffectOriginator { get; }
    int EffectSpellDid { get; }
    int EffectId { get; }
    /// <summary>
    /// Duration and ApplicationTimestamp are null for effects without a timed duration.
    /// </summary>
    float? Duration { get; }
    double? ApplicationTimestamp { get; }
    List<IProperty> Properties { get; }
}

namespace CalroZo.Sdk.Ddo;

/// <summary>
/// An ablative effect was applied (absorbed hit points).
/// </summary>
public interface IEffectAblativeUse
{
    /// <summary>
    /// EffectId is the same id used by the other effect messages, so uses can be matched to the
    /// right effect.
    /// </summary>
    int EffectId { get; }
    int DamageAmount { get; }
}

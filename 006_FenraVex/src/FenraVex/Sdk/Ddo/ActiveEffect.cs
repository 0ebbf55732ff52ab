/*
 * Wraps an EffectEntry as an IActiveEffect and passes most values straight through. The two
 * ablative values are copied at construction, with 0 standing in for a missing value. Afterwards
 * they can change without touching the entry.
 */
using System;
using System.Collections.Generic;
using FenraVex.Network;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;

namespace FenraVex.Sdk.Ddo;

internal class ActiveEffect : IActiveEffect
{
    private EffectEntry _Effect;
    private int _AblativeReduction;
    private int _AblativeResistance;

    public DateTime? TimerUpdatedDate { get; set; }
    public int? LastIndex { get; set; }

    public bool IsPaused { get; set; } = false;

    private string? label = null;

    public ActiveEffect(EffectEntry effect)
    {
        _Effect = effect;
        _AblativeReduction = _Effect.AblativeReduction ?? 0;
        _AblativeResistance = _Effect.AblativeResistance ?? 0;
    }

    #region IActiveEffect members


    public int EffectDid => _Effect.EffectDid;
    public int EffectId => _Effect.EffectId.Value;
    public int? StackSize => _Effect.StackSize;

    public float? Duration => _Effect.Duration;
    public DateTime Created => _Effect.CreatedDateTime;


    public int AblativeReduction
    {
        get => _AblativeReduction;
        set => _AblativeReduction = value;
    }

    public int AblativeResistance
    {
        get => _AblativeResistance;
        set => _AblativeResistance = value;
    }

    public double? ApplicationTimestamp => _Effect.ApplicationTimestamp;

    public List<IProperty> Properties => _Effect.Properties;

    /// <summary>
    /// Null without a duration, and DateTime.MaxValue for a duration of -1. Otherwise Duration plus
    /// ApplicationTimestamp seconds are added to Created, or to the current UTC time while paused.
    /// For example, a duration of 60 with a timestamp of 5 gives Created plus 65 seconds.
    /// </summary>
    public DateTime? Expiration
    {
        get
        {
            if (Duration is null) return null;
            if (Duration == -1) return DateTime.MaxValue;

            var startTime = IsPaused ? DateTime.UtcNow : Created;
            var total = Duration.Value + (ApplicationTimestamp ?? 0);
            return startTime.AddSeconds(total);
        }
    }
    #endregion
    #region private helpers
    /// <summary>
    /// Looked up once and cached. A missing or unnamed collection caches the empty string, so the
    /// lookup is not repeated.
    /// </summary>
    public string Label
    {
        get
        {
            if (label is not null) return label;

            label = global::죮.PropertyMasterHolder.줅().GetPropertyCollection((uint)EffectDid)?.Name ?? "";

            return label;
        }
    }
    #endregion private helpers
}

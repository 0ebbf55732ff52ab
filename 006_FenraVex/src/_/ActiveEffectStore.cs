using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk.Ddo;
using 죛;

namespace 줅;

// Holds the player's active effects, keyed by effect id. The lock guards the map.
internal class ActiveEffectStore
{
	private static Dictionary<int, FenraVex.Sdk.Ddo.ActiveEffect> effects = new Dictionary<int, FenraVex.Sdk.Ddo.ActiveEffect>();

	private static object sync = new object();

	public static void Clear()
	{
		lock (sync)
		{
			effects.Clear();
		}
	}

	// Adds or replaces an active effect.
	public static void Add(EffectExpress effect)
	{
		if (effect == null || !effect.EffectId.HasValue)
		{
			return;
		}
		// The active effect reads the same fields under the name EffectEntry.
		FenraVex.Sdk.Ddo.ActiveEffect value = new FenraVex.Sdk.Ddo.ActiveEffect(new FenraVex.Network.EffectEntry
		{
			EffectDid = effect.EffectDid, EffectId = effect.EffectId, StackSize = effect.StackSize, Duration = effect.Duration,
			CreatedDateTime = effect.CreatedDateTime, ApplicationTimestamp = effect.ApplicationTimestamp,
			AblativeReduction = effect.AblativeReduction, AblativeResistance = effect.AblativeResistance,
			Properties = effect.Properties ?? new List<CalroZo.Sdk.Properties.IProperty>(),
		});
		lock (sync)
		{
			effects[value.EffectId] = value;
		}
	}

	// Updates an effect's pause state and timer.
	public static void UpdateTimer(global::죮.좦 update)
	{
		if (update == null || update.죛() == null)
		{
			return;
		}
		lock (sync)
		{
			if (effects.TryGetValue(update.죛(), out var value))
			{
				value.IsPaused = update.죮();
				value.LastIndex = update.죗();
				value.TimerUpdatedDate = DateTime.UtcNow;
			}
		}
	}

	// Reduces an effect's ablative reduction by the damage absorbed. Floor-clamped
	// at 0 so over-absorb doesn't push negative.
	public static void AbsorbDamage(Booty.AblativeUse absorb)
	{
		if (absorb == null || absorb.EffectId == null)
		{
			return;
		}
		lock (sync)
		{
			if (!effects.TryGetValue(absorb.EffectId, out var value))
			{
				return;
			}
			value.AblativeReduction = Math.Max(0, value.AblativeReduction - absorb.DamageAmount);
		}
	}

	// Pauses an effect by id. No-op if the id is unknown.
	public static void Pause(int effectId)
	{
		lock (sync)
		{
			if (0 < effects.Count && effects.TryGetValue(effectId, out var value))
			{
				value.IsPaused = true;
			}
		}
	}

	// Drops an effect from the map. No-op if the id is unknown.
	public static void Remove(int effectId)
	{
		lock (sync)
		{
			if (effects.ContainsKey(effectId))
			{
				effects.Remove(effectId);
			}
		}
	}

	// Copy of the map; empty when no effects are known.
	public static IReadOnlyDictionary<int, IActiveEffect> Snapshot()
	{
		lock (sync)
		{
			return effects
				.ToDictionary<KeyValuePair<int, FenraVex.Sdk.Ddo.ActiveEffect>, int, IActiveEffect>(
					(KeyValuePair<int, FenraVex.Sdk.Ddo.ActiveEffect> entry) => entry.Key,
					(KeyValuePair<int, FenraVex.Sdk.Ddo.ActiveEffect> entry) => entry.Value
				);
		}
	}
}

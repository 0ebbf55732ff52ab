using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk.Ddo;
using 죛;

namespace 줅;

// Holds the player's active effects, keyed by effect id. The lock guards the map.
internal class ActiveEffectStore
{
	private static Dictionary<int, global::죛.줅> effects = new Dictionary<int, global::죛.줅>();

	private static object sync = new object();

	public static void Clear()
	{
		lock (sync)
		{
			effects.Clear();
		}
	}

	// Adds or replaces an active effect.
	public static void Add(죺 effect)
	{
		if (effect == null || !effect.get_EffectId().HasValue)
		{
			return;
		}
		global::죛.줅 value = new global::죛.줅(effect);
		lock (sync)
		{
			effects[value.get_EffectId()] = value;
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
				value.set_IsPaused(update.죮());
				value.cup(new int?(update.죗()));
				value.set_TimerUpdatedDate(DateTime.UtcNow);
			}
		}
	}

	// Reduces an effect's ablative reduction by the damage absorbed. Floor-clamped
	// at 0 so over-absorb doesn't push negative.
	public static void AbsorbDamage(죞 absorb)
	{
		if (absorb == null || absorb.get_EffectId() == null)
		{
			return;
		}
		lock (sync)
		{
			if (!effects.TryGetValue(absorb.get_EffectId(), out var value))
			{
				return;
			}
			value.cup(Math.Max(0, value.get_AblativeReduction() - absorb.get_DamageAmount()));
		}
	}

	// Pauses an effect by id. No-op if the id is unknown.
	public static void Pause(int effectId)
	{
		lock (sync)
		{
			if (0 < effects.Count && effects.TryGetValue(effectId, out var value))
			{
				value.set_IsPaused(true);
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
				.ToDictionary<KeyValuePair<int, global::죛.줅>, int, IActiveEffect>(
					(KeyValuePair<int, global::죛.줅> entry) => entry.Key,
					(KeyValuePair<int, global::죛.줅> entry) => entry.Value
				);
		}
	}
}

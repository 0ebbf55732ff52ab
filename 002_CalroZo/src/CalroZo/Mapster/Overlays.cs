/*
 * Overlays holds the animations in index order, the names in the same order, and one shared cycle
 * length. Get and IsOff map an index clamped to that order. CycleLength comes from folding the
 * pass counts through Lcm.
 */
using System;
using System.Linq;
using System.Numerics;
using Mapster.OverlayTypes;

namespace 챑;

/// <summary>
/// Registry of the overlay animations.
/// </summary>
internal static class Overlays
{
	/// <summary>
	/// Indices used by Get and IsOff point into this order, and this field must stay above
	/// CycleLength because static initializers run in text order and LcmOfPassCounts reads it.
	/// </summary>
	public static readonly Overlay[] All =
	[
		new OffOverlay(),
		new CometOverlay(),
		new WaveOverlay(),
		new PulseOverlay()
	];

	/// <summary>
	/// Length of one full cycle: 7 times the least common multiple of the
	/// overlays' pass counts, so every overlay completes a whole number of
	/// passes within it.
	/// </summary>
	public static readonly float CycleLength = 7f * LcmOfPassCounts();

	public static readonly string[] Names = Array.ConvertAll(All, (Overlay o) => o.Name);

	/// <summary>
	/// Overlay at an index, clamped to the valid range.
	/// </summary>
	public static Overlay Get(int index)
	{
		// Out-of-range indices clamp, e.g. -3 gives the Off overlay and 99 the last one.
		return All[Math.Clamp(index, 0, All.Length - 1)];
	}

	/// <summary>
	/// True for the Off overlay, which renders nothing.
	/// </summary>
	public static bool IsOff(int index)
	{
		return Get(index) is OffOverlay;
	}

	/// <summary>
	/// Least common multiple of all overlays' pass counts (2 for Pulse, 1
	/// for the others).
	/// </summary>
	private static int LcmOfPassCounts()
	{
		var result = 1;
		foreach (var overlay in All)
		{
			// Math.Max keeps a zero or negative count from becoming a zero divisor in Lcm; with
			// counts 1, 1, 1, 2 the fold gives 2, so CycleLength is 14.
			result = Lcm(result, Math.Max(overlay.PassCount, 1));
		}

		return result;
	}

	private static int Lcm(int first, int second)
	{
		var gcd = first;
		var rest = second;
		while (rest != 0)
		{
			var remainder = gcd % rest;
			gcd = rest;
			rest = remainder;
		}

		// Dividing before multiplying keeps the intermediate small: Lcm(4, 6) finds gcd 2, then 4
		// / 2 * 6 = 12.
		return first / gcd * second;
	}
}

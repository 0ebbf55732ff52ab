/*
 * Pulse reports two passes, which makes the shared cycle length even, and dips only in the first
 * half of each pass.
 */
using System.Numerics;
using 챑;

namespace Mapster.OverlayTypes;

/// <summary>"Pulse": one quick dip in the first half of a pass, then steady; two passes per cycle.</summary>
internal sealed class PulseOverlay : Overlay
{
	public string Name
	{
		get { return "Pulse"; }
	}

	public int PassCount
	{
		get { return 2; }
	}

	public float Brightness(float phase)
	{
		// At 0.5 the dip has already returned to 1, so this branch joins without a jump.
		if (phase >= 0.5f)
		{
			return 1f;
		}

		// Doubling fits one full cosine into the first half: phase 0.25 becomes 0.5 and gives 0.
		float doubled = phase * 2f;
		return 0.5f + 0.5f * System.MathF.Cos(doubled * 2f * System.MathF.PI);
	}
}

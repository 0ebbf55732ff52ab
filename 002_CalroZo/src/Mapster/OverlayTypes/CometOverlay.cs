/*
 * Comet's brightness is a half-cosine fall over the first 88% of a pass and a half-cosine rise
 * over the last 12%.
 */
using System.Numerics;
using 챑;

namespace Mapster.OverlayTypes;

/// <summary>"Comet": brightness falls from full to zero over most of the pass and recovers in the last 12%.</summary>
internal sealed class CometOverlay : Overlay
{
	public string Name
	{
		get { return "Comet"; }
	}

	public float Brightness(float phase)
	{
		float tail = 0.12f;
		if (phase < 1f - tail)
		{
			// Phase 0 gives 1, phase 0.44 gives progress 0.5 and brightness 0.5, and phase 0.88
			// reaches 0.
			float progress = phase / (1f - tail);
			return 0.5f + 0.5f * System.MathF.Cos(System.MathF.PI * progress);
		}

		// Phase 0.94 gives recovery 0.5 and brightness 0.5; phase 1 gives 1, matching phase 0 so
		// passes join without a jump.
		float recovery = (phase - (1f - tail)) / tail;
		return 0.5f - 0.5f * System.MathF.Cos(System.MathF.PI * recovery);
	}
}

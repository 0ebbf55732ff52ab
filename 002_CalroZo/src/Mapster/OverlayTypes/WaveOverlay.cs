/*
 * Wave's brightness is a full cosine over each pass, bright at both ends and dark in the middle.
 */
using System.Numerics;
using 챑;

namespace Mapster.OverlayTypes;

/// <summary>"Wave": continuous dim ↔ bright oscillation along the whole path.</summary>
internal sealed class WaveOverlay : Overlay
{
	public string Name
	{
		get { return "Wave"; }
	}

	public float Brightness(float phase)
	{
		// Phase 0 and 1 give 1, 0.25 gives 0.5, 0.5 gives 0.
		return 0.5f + 0.5f * System.MathF.Cos(phase * 2f * System.MathF.PI);
	}
}

/*
 * Off is the "None" entry that Overlays.IsOff detects, and its brightness is zero at every phase.
 */
using System.Numerics;
using 챑;

namespace Mapster.OverlayTypes;

/// <summary>The "no overlay" choice: the ring renders nothing.</summary>
internal sealed class OffOverlay : Overlay
{
	public string Name
	{
		get { return "None"; }
	}

	/// <summary>Always 0: this overlay renders nothing.</summary>
	public float Brightness(float phase)
	{
		return 0f;
	}
}

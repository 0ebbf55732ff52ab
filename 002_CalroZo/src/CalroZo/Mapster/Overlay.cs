/*
 * Every animation supplies a name and a brightness curve over one pass; PassCount defaults to 1,
 * so only overlays that need more passes override it.
 */
using System.Numerics;

namespace 챑;

/// <summary>An animation style for the path overlay.</summary>
internal interface Overlay
{
	/// <summary>Display name of the animation.</summary>
	string Name { get; }

	/// <summary>
	/// Brightness multiplier (0..1) at a phase in 0..1 of one pass.
	/// </summary>
	float Brightness(float phase);

	/// <summary>
	/// Number of passes per cycle; the shared cycle length is a multiple of
	/// every overlay's pass count.
	/// </summary>
	public int PassCount
	{
		get { return 1; }
	}
}

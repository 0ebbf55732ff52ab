/*
 * Types the older per-point trail records (Sample, InstanceRole in MapsterTrails.cs) are declared
 * with. Nothing reads their members, so they carry none.
 */
namespace Mapster.Trails
{
	/// <summary>A member's role in the party when a point was recorded.</summary>
	internal enum PartyRole
	{
	}

	/// <summary>A position given by landblock and local coordinates (160 units per landblock).</summary>
	internal readonly struct WorldPosition
	{
	}

	/// <summary>The colour scheme a trail was drawn with.</summary>
	internal enum TrailColorPreset
	{
	}
}

/*
 * The settings-window face of the party trail renderer (MapsterTrailsDraw.cs holds its drawing):
 * the look and party values MapsterPlugin sets before each Draw, and its status.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using CalroZo.Sdk.Ddo;

namespace Mapster.Trails
{
	/// <summary>Whose trails are drawn; the settings window's options in this order.</summary>
	internal enum PartyTrailMode
	{
		Off = 0,
		All = 1,
		LeaderOnly = 2,
		HighlightLeader = 3,
	}

	internal sealed partial class PartyTrailRenderer
	{
		public float TubeRadius { get => RibbonWidth; set => RibbonWidth = value; }
		public float RingSpacing { get => RibbonSoftness; set => RibbonSoftness = value; }
		public int TubeSides { get => RibbonSegments; set => RibbonSegments = value; }
		public float OutlineThickness { get => OccludedOpacity; set => OccludedOpacity = value; }
		public float Height { get => HeightOffset; set => HeightOffset = value; }
		public float LineWidth { get => OverlayThickness; set => OverlayThickness = value; }
		public float LineAlpha { get => Opacity; set => Opacity = value; }
		public bool WallOutline { get => ShowThroughWalls; set => ShowThroughWalls = value; }
		public int PathStyle { get => RenderMode; set => RenderMode = value; }
		public float DimAlpha { get => NonLeaderAlpha; set => NonLeaderAlpha = value; }
		/// <summary>Age at which trail points start to fade; 0 keeps them.</summary>
		public float TrailDurationSeconds { get => FadeStartSeconds; set => FadeStartSeconds = value; }
		public ulong LeaderId;
		public ulong SelfId;

		public TrailStatus GetStatus() => Status;

		public int GetSegmentCount() => DrawnCount;

		public void Release() => ReleaseFont();

		private static bool IsLeader(IReadOnlyList<IPartyMember> roster, ulong id)
		{
			if (roster == null)
				return false;
			foreach (IPartyMember member in roster)
			{
				if (member != null && member.Id == id)
					return member.IsLeader;
			}
			return false;
		}

		/// <summary>
		/// The trail store's clock: each update stamps every trail's last point with the current time,
		/// so the newest stamp is now on the clock the point times use.
		/// </summary>
		private static double LatestTime(IReadOnlyList<TrailRun> runs)
		{
			double latest = 0d;
			if (runs == null)
				return latest;
			foreach (TrailRun run in runs)
			{
				foreach (TrailPolyline line in run.Runs)
					latest = Math.Max(latest, line.Times[line.Count - 1]);
			}
			return latest;
		}
	}

	/// <summary>Opacity of a trail label by its distance from the eye.</summary>
	internal static class LabelFade
	{
		private const float FullUntil = 30f;
		private const float GoneAt = 40f;

		public static float ForDistance(float distance) => Math.Clamp((GoneAt - distance) / (GoneAt - FullUntil), 0f, 1f);
	}
}

/*
 * Draws the party's trails each frame and places name labels on them. TrailRenderer.Draw filters
 * trails by PartyTrailMode and computes per-point opacity from the gap between Now and each
 * point's time. It then sends each polyline either to world ribbon meshes (a depth-tested pass,
 * plus an occluded pass when ShowThroughWalls is set) or to the ImGui background overlay. For each
 * trail, the shared TrailAnchorFinder is reset and fed every polyline, keeping up to two label
 * positions on the line nearest the camera target. DrawLabel builds a board and text meshes at
 * those positions. Status records why nothing was drawn, for Describe to put into words; Now and
 * FadeStartSeconds must be set before Draw.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using ImGuiNET;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;

namespace Mapster.Trails
{
	/// <summary>A point on a trail where a name label may sit, and how strongly it shows there.</summary>
	internal readonly struct TrailSpikePair
	{
		public readonly Vector3 Position;
		public readonly float Weight;

		public TrailSpikePair(Vector3 point, float weight)
		{
			Position = point;
			Weight = weight;
		}
	}

	/// <summary>
	/// Finds where on a player's trail the name label goes: the point nearest the camera target,
	/// snapped to fixed slots along the line, cross-fading into the next slot near a boundary.
	/// Fed every polyline of one trail; keeps the answer of the nearest one.
	/// </summary>
	internal sealed class TrailAnchorFinder
	{
		/// <summary>
		/// Both values are fractions of the slot spacing passed to Consider.
		/// </summary>
		private const float BlendSpan = 0.5f;
		private const float SlotOverlap = 0.15f;

		/// <summary>
		/// Count is the number of valid entries in Results, from 0 to 2.
		/// </summary>
		internal int Count { get => _count; private set => _count = value; }
		private int _count;

		/// <summary>
		/// Reset must run between trails. Otherwise the best distance left over from an earlier
		/// trail would reject this trail's lines.
		/// </summary>
		public void Reset()
		{
			Count = 0;
			_bestDistanceSquared = float.MaxValue;
		}

		/// <summary>
		/// Consider first finds the arc length of the point on the line nearest the target. It then
		/// snaps that to a slot and may split the label between two slots. The result replaces the
		/// previous one only if this line is nearer.
		/// </summary>
		public void Consider(Vector3[] points, int count, Vector3 offset, Vector3 target, Vector3 eye,
			float spacing, float maxDistance, float[] fade = null)
		{
			if (points == null || count < 2)
				return;

			if (spacing < 0.01f)
				spacing = 0.01f;

			float total = 0.0f;
			float nearestAt = 0.0f;
			float nearestSquared = float.MaxValue;

			for (int index = 1; index < count; index++)
			{
				Vector3 start = points[index - 1] + offset;
				Vector3 segment = points[index] + offset - start;
				float lengthSquared = segment.LengthSquared();
				float length = MathF.Sqrt(lengthSquared);
				// The projection is clamped to the segment, and a zero-length segment uses its
				// start point.
				float t = lengthSquared <= 1e-12f ? 0.0f : Math.Clamp(Vector3.Dot(target - start, segment) / lengthSquared, 0.0f, 1.0f);
				float distanceSquared = Vector3.DistanceSquared(start + segment * t, target);

				if (distanceSquared < nearestSquared)
				{
					nearestSquared = distanceSquared;
					nearestAt = total + length * t;
				}

				total += length;
			}

			// Another polyline of the same trail is already nearer.
			if (nearestSquared >= _bestDistanceSquared)
				return;

			float halfOverlap = SlotOverlap * spacing;

			// With spacing 14, halfOverlap is 2.1. A nearest arc length of 27 gives ceil(24.9/14)
			// * 14 = 28 and a band end of 42; a length of 31 gives 42 directly. The slot switches
			// once the nearest point passes a slot by halfOverlap.
			float snappedStart = MathF.Ceiling((nearestAt - halfOverlap) / spacing) * spacing;
			float bandEnd = snappedStart + spacing;

			bool centerExceedsFinalSegment = snappedStart > total;
			// A slot past the end of the line is clamped to the end, and no blend into a next slot
			// is made.
			if (snappedStart > total)
				snappedStart = total;

			float consecutiveFullFraction = 0.0f;

			if (!centerExceedsFinalSegment && bandEnd <= total)
			{
				// Continuing the example, fadeEnd is 30.1 and fadeStart is 23.1, so a length of 27
				// gives (27 - 23.1) / 7 ≈ 0.56 toward the slot at 42. Just past 30.1 the snap
				// jumps to 42 with a fraction of 0, so the weights change smoothly.
				float fadeEnd = snappedStart + halfOverlap;
				float fadeStart = MathF.Max(0.0f, fadeEnd - BlendSpan * spacing);

				if (fadeEnd > fadeStart)
					consecutiveFullFraction = Math.Clamp((nearestAt - fadeStart) / (fadeEnd - fadeStart), 0.0f, 1.0f);
			}

			TrailSpikePair first = default;
			TrailSpikePair second = default;
			int crossingCount = 0;

			// Each candidate must lie within maxDistance of the eye. Squared distances are
			// compared so no square root is needed.
			float alpha = maxDistance * maxDistance;
			float firstWeight = 1.0f - consecutiveFullFraction;

			if (firstWeight > 0.001f &&
				ArcPosition(points, count, offset, snappedStart, fade, out Vector3 localA, out float widthFraction) &&
				Vector3.DistanceSquared(localA, eye) <= alpha)
			{
				// The weight is scaled by the fade at that spot, so labels on fading parts of the
				// line are fainter.
				first = new TrailSpikePair(localA, firstWeight * widthFraction);
				crossingCount = 1;
			}

			if (consecutiveFullFraction > 0.001f &&
				ArcPosition(points, count, offset, bandEnd, fade, out Vector3 localB, out float secondWidth) &&
				Vector3.DistanceSquared(localB, eye) <= alpha)
			{
				// If only the second candidate survives, it goes in slot 0, so Results[0] to
				// Results[Count - 1] are always the valid entries.
				if (crossingCount == 0)
					first = new TrailSpikePair(localB, consecutiveFullFraction * secondWidth);
				else
					second = new TrailSpikePair(localB, consecutiveFullFraction * secondWidth);

				crossingCount++;
			}

			// When no candidate is in range, both the previous result and the previous best
			// distance are left as they were.
			if (crossingCount == 0)
				return;

			_bestDistanceSquared = nearestSquared;
			Results[0] = first;
			Results[1] = second;
			Count = crossingCount;
		}

		/// <summary>The point at <paramref name="distance"/> along the line, with the fade interpolated there.</summary>
        private static bool ArcPosition(Vector3[] points, int count, Vector3 offset, float distance, float[] fade, out Vector3 point, out float weight)
        {
            point = default;
            weight = 1.0f;

            float cumulative = 0.0f;

            for (int index = 1; index < count; index++)
            {
				Vector3 start = points[index - 1] + offset;
				Vector3 end = points[index] + offset;
                float segmentLength = Vector3.Distance(start, end);

                if (segmentLength <= 0.0f)
                    continue;

                if (distance <= cumulative + segmentLength)
                {
					float t = (distance - cumulative) / segmentLength;
					point = Vector3.Lerp(start, end, t);

					if (fade != null)
						weight = fade[index - 1] + (fade[index] - fade[index - 1]) * t;

					return true;
                }

                cumulative += segmentLength;
            }

            return false;
        }

		internal readonly TrailSpikePair[] Results = new TrailSpikePair[2];
		private float _bestDistanceSquared = float.MaxValue;
	}

	/// <summary>
	/// Draws the party's trails, as ribbons in the world or as a screen overlay, with each
	/// player's name on a label near the camera's focus, and reports why nothing was drawn.
	/// </summary>
	internal sealed partial class PartyTrailRenderer
    {
		/// <summary>
		/// LabelSpacing is the slot spacing for labels along a line, and LabelMaxDistance is the
		/// farthest a label may be from the eye.
		/// </summary>
		private const float LabelSpacing = 14f;
		private const float LabelMaxDistance = 40f;
		private const float DefaultScale = 1f;
		private const float LabelLift = 0.3f;
		private const float GlyphSize = 0.21f;
		private const float LabelBackgroundAlpha = 0.78f;
		private const bool LabelsEnabled = true;

		/// <summary>Age in seconds at which points start to fade. 0 disables fading.</summary>
		public float FadeStartSeconds;
		/// <summary>
		/// Now is subtracted from the recorded point times, so it must run on the same clock as
		/// those times.
		/// </summary>
		public double Now;
		public bool LocalPlayerIsLeader;
		private int _drawnCount;

		public string FontStatus => _font.TextureFailure;

		public void ReleaseFont()
		{
			_font.Dispose();
		}

		public TrailStatus Status { get => _status; private set => _status = value; }

		internal int DrawnCount { get => _drawnCount; private set => _drawnCount = value; }

		/// <summary>
		/// The early returns are checked in order, and each one sets Status. DrawnCount counts the
		/// polylines submitted this frame.
		/// </summary>
		public void Draw(IDdoGameDataProvider game, IReadOnlyList<TrailRun> runs, IReadOnlyList<IPartyMember> roster, PartyTrailMode mode,
			in CameraView cam, in CameraProjection w2s, PathFlow pattern, float patternTime, bool targetOnScreen,
			Vector2 targetScreen, float playerRadius, bool worldDrawAvailable)
		{
			DrawnCount = 0;
			ulong leaderId = LeaderId;
			LocalPlayerIsLeader = IsLeader(roster, SelfId);
			Now = LatestTime(runs);

			if (mode == PartyTrailMode.Off)
			{
				Status = TrailStatus.Disabled;
				return;
			}

			if (runs == null || runs.Count == 0)
			{
				Status = TrailStatus.NoPartyMembers;
				return;
			}

			// A leaderId of 0 means no leader. In leader-only mode nothing is drawn then, and the
			// reason depends on whether the local player is the leader.
			bool hasLeader = leaderId != 0;
			if (mode == PartyTrailMode.LeaderOnly && !hasLeader)
			{
				Status = LocalPlayerIsLeader ? TrailStatus.SelfIsLeader : TrailStatus.NoLeader;
				return;
			}

			// The offset lifts every drawn point by HeightOffset on the z axis.
			Vector3 offset = new Vector3(0f, 0f, HeightOffset);
			bool worldRibbon = RenderMode == 1;

			foreach (TrailRun run in runs)
			{
				if (!ShouldDraw(run.RunId, leaderId, hasLeader, mode, out float weight))
					continue;

				float alpha = Opacity * weight;
				// The finder is reset for each trail, so players never compete for label
				// positions.
				_anchors.Reset();

				foreach (TrailPolyline polyline in run.Runs)
				{
					float[] fade = ComputeFade(polyline);
					DrawPolyline(game, polyline, fade, offset, in cam, in w2s, pattern, patternTime, alpha,
						worldRibbon, worldDrawAvailable, targetOnScreen, targetScreen, playerRadius);
					DrawnCount++;
					_anchors.Consider(polyline.Points, polyline.Count, offset, cam.Target, cam.Eye,
						LabelSpacing, LabelMaxDistance, fade);
				}

				for (int i = 0; i < _anchors.Count; i++)
				{
					TrailSpikePair anchor = _anchors.Results[i];
					DrawLabel(game, anchor.Position, cam.Eye, run.Name, alpha * anchor.Weight);
				}
			}

			// NothingLongEnough also covers a frame where the mode filtered out every trail, for
			// example when the leader has no trail yet.
			Status = DrawnCount > 0 ? TrailStatus.Drawing : TrailStatus.NothingLongEnough;
		}

		/// <summary>
		/// In highlight mode without a leader, everyone is drawn at full weight. Any unrecognised
		/// mode draws nothing.
		/// </summary>
		private bool ShouldDraw(ulong runId, ulong leaderId, bool hasLeader, PartyTrailMode mode, out float weight)
		{
			weight = 1f;
			switch (mode)
			{
				case PartyTrailMode.All:
					return true;
				case PartyTrailMode.LeaderOnly:
					return runId == leaderId;
				case PartyTrailMode.HighlightLeader:
					if (hasLeader && runId != leaderId)
						weight = NonLeaderAlpha;
					return true;
				default:
					return false;
			}
		}

		/// <summary>Per-point opacity of a polyline, or null when none of it has started to fade.</summary>
		private float[] ComputeFade(TrailPolyline polyline)
		{
			// Times[0] is the oldest point of the line, so if it has not started fading, none of
			// the points have. The returned buffer is shared and is overwritten by the next call,
			// which is fine because each polyline is drawn and considered before the next one.
			if (FadeStartSeconds <= 0f || Now - polyline.Times[0] <= FadeStartSeconds)
				return null;

			if (_fadeBuffer.Length < polyline.Count)
				_fadeBuffer = new float[Math.Max(polyline.Count, _fadeBuffer.Length * 2)];

			for (int i = 0; i < polyline.Count; i++)
				_fadeBuffer[i] = TrailRunStore.FadeFactor(Now - polyline.Times[i], FadeStartSeconds);

			return _fadeBuffer;
		}

		private void DrawPolyline(IDdoGameDataProvider game, TrailPolyline polyline, float[] fade, Vector3 offset,
			in CameraView cam, in CameraProjection w2s, PathFlow pattern, float patternTime, float alpha,
			bool worldRibbon, bool worldDrawAvailable, bool targetOnScreen, Vector2 targetScreen, float playerRadius)
		{
			if (worldRibbon)
			{
				// The occluded ribbon is a second mesh built from the same line. Its opacity and
				// camera-target focus are set just before building.
				_ribbon.RingSpacing = RibbonSoftness;
				_ribbon.Sides = RibbonSegments;
				_ribbon.Build(polyline.Points, Color, offset, cam.Eye, null, RibbonWidth, pattern, patternTime, alpha, fade, polyline.Distances, polyline.Count);

				if (_ribbon.VertexCount > 0)
					game.SubmitColoredWorldTriangles(
						new ReadOnlySpan<WorldDrawVertex>(_ribbon.Vertices, 0, _ribbon.VertexCount),
						new ReadOnlySpan<int>(_ribbon.Indices, 0, _ribbon.IndexCount),
						WorldDrawDepthMode.DepthTest);

				if (ShowThroughWalls)
				{
					_occludedRibbon.Thickness = OccludedOpacity;
					_occludedRibbon.SkipPlayer = true;
					_occludedRibbon.PlayerPosition = cam.Target;
					_occludedRibbon.RingSpacing = RibbonSoftness;
					_occludedRibbon.Sides = RibbonSegments;
					_occludedRibbon.Build(polyline.Points, Color, offset, cam.Eye, null, RibbonWidth, pattern, patternTime, alpha, fade, polyline.Distances, polyline.Count);

					if (_occludedRibbon.VertexCount > 0)
						game.SubmitColoredWorldTriangles(
							new ReadOnlySpan<WorldDrawVertex>(_occludedRibbon.Vertices, 0, _occludedRibbon.VertexCount),
							new ReadOnlySpan<int>(_occludedRibbon.Indices, 0, _occludedRibbon.IndexCount),
							WorldDrawDepthMode.OnlyBehindWalls);
				}
			}

			// The screen overlay is used in overlay mode, and also as a fallback when world
			// drawing is unavailable.
			if (!worldRibbon || !worldDrawAvailable)
			{
				_overlay.Draw(ImGui.GetBackgroundDrawList(), polyline.Points, Color, offset, in w2s, null, true,
					pattern, patternTime, targetOnScreen, targetScreen, playerRadius, w2s.GetViewportSize(), OverlayThickness, alpha, fade, polyline.Distances, polyline.Count);
			}
		}

		/// <summary>Draws a player's name on a small board on a stalk, turned toward the camera.</summary>
		private void DrawLabel(IDdoGameDataProvider game, Vector3 at, Vector3 eye, string name, float alpha)
		{
			// A missing name, a font that is not ready, an empty layout or a near-invisible result
			// each skip the label.
			if (string.IsNullOrEmpty(name))
				return;

			if (!_font.EnsureTexture())
				return;

			if (!Fonts.TryLayout(name, _glyphs))
				return;

			// The glyph size never drops below 0.03.
			float size = MathF.Max(GlyphSize, 0.03f);
			float textWidth = WorldTextMesh.MeasureWidth(name, _glyphs, size);
			if (textWidth <= 0f)
				return;

			float distance = Vector3.Distance(at, eye);
			float labelAlpha = LabelFade.ForDistance(distance) * alpha;
			if (labelAlpha <= 0.02f)
				return;

			// Half the width is the text width plus half a glyph of margin. The corner radius is
			// capped so it fits inside the board.
			float halfWidth = textWidth * 0.5f + size * 0.5f;
			float halfHeight = size * 0.95f;
			float radius = MathF.Min(halfHeight * 0.6f, halfWidth);
			float border = size * 0.09f;

			Vector3 up = new Vector3(0f, 0f, 1f);
			// The board turns only about the vertical axis to face the eye, so it stays upright.
			// With the eye directly overhead, the x axis is used instead.
			Vector3 flat = new Vector3(eye.X - at.X, eye.Y - at.Y, 0f);
			Vector3 toward = flat.LengthSquared() > 1e-06f ? Vector3.Normalize(flat) : new Vector3(1f, 0f, 0f);
			Vector3 right = Vector3.Cross(up, toward);
			Vector3 center = at + new Vector3(0f, 0f, LabelLift + halfHeight);
			// The fill and the text are pushed toward the camera by an amount that grows with
			// distance, to keep the layers from fighting in depth. At a distance of 40 the nudge
			// is max(0.008, 0.024) = 0.024, and the text goes twice as far.
			float nudge = MathF.Max(0.008f, distance * 0.0006f);

			uint borderColor = ToColor(Color, labelAlpha);
			uint fillColor = ToColor(LabelBackground, labelAlpha * LabelBackgroundAlpha);
			// The text is white, with alpha in the top byte: an alpha of 0.5 gives 127 << 24.
			uint textColor = 0x00FFFFFFu | (uint)(Math.Clamp(labelAlpha, 0f, 1f) * 255f) << 24;

			// The mesh builders are reused for every label, so they are cleared first.
			_shapes.Clear();
			_shapes.AddLine(at, center - up * halfHeight, right, border * 1.6f, borderColor);
			_shapes.AddRoundedRect(center, right, up, halfWidth + border, halfHeight + border, radius + border, borderColor);
			_shapes.AddRoundedRect(center + toward * nudge, right, up, halfWidth, halfHeight, radius, fillColor);

			// With ShowThroughWalls set, the same geometry is submitted a second time with the
			// OnlyBehindWalls depth mode.
			SubmitShapes(game, WorldDrawDepthMode.DepthTest);
			if (ShowThroughWalls)
				SubmitShapes(game, WorldDrawDepthMode.OnlyBehindWalls);

			_text.Build(name, _glyphs, center + toward * (nudge * 2f), right, up, size, textColor);

			SubmitText(game, WorldDrawDepthMode.DepthTest);
			if (ShowThroughWalls)
				SubmitText(game, WorldDrawDepthMode.OnlyBehindWalls);
		}

		private void SubmitShapes(IDdoGameDataProvider game, WorldDrawDepthMode depthMode)
		{
			if (_shapes.VertexCount == 0)
				return;

			game.SubmitColoredWorldTriangles(
				new ReadOnlySpan<WorldDrawVertex>(_shapes.Vertices, 0, _shapes.VertexCount),
				new ReadOnlySpan<int>(_shapes.Indices, 0, _shapes.IndexCount),
				depthMode);
		}

		private void SubmitText(IDdoGameDataProvider game, WorldDrawDepthMode depthMode)
		{
			if (_text.VertexCount == 0)
				return;

			game.SubmitTexturedWorldTriangles(
				new ReadOnlySpan<WorldDrawTexturedVertex>(_text.Vertices, 0, _text.VertexCount),
				new ReadOnlySpan<int>(_text.Indices, 0, _text.IndexCount),
				_font.Texture,
				depthMode);
		}

		private static uint ToColor(Vector3 rgb, float alpha)
		{
			return VertexColor.Pack(rgb, alpha);
		}

		public static string Describe(TrailStatus status)
		{
			string text;
			switch (status)
			{
				case TrailStatus.Disabled:
					text = "Party trails are switched off.";
					break;
				case TrailStatus.NoPartyMembers:
					text = "No party members to trail.";
					break;
				case TrailStatus.NoLeader:
					text = "No party leader reported - nothing to show in Leader only mode.";
					break;
				case TrailStatus.SelfIsLeader:
					text = "You are the party leader - there is no leader trail to show.";
					break;
				case TrailStatus.NothingLongEnough:
					text = "Party members tracked, but no trail is long enough to draw yet.";
					break;
				default:
					text = "Drawing.";
					break;
			}
			return text;
		}

		private readonly TubePathBuilder _ribbon = new TubePathBuilder();
		private readonly PathOutlineBuilder _occludedRibbon = new PathOutlineBuilder();
		private readonly ScreenPathRenderer _overlay = new ScreenPathRenderer();
		private readonly TrailAnchorFinder _anchors = new TrailAnchorFinder();
		private readonly WorldTextMesh _text = new WorldTextMesh();
		private readonly WorldShapeMesh _shapes = new WorldShapeMesh();
		private readonly Fonts _font = new Fonts();
		/// <summary>
		/// The fade buffer is shared by all polylines and only grows, as ComputeFade describes.
		/// </summary>
		private float[] _fadeBuffer = new float[256];
		private readonly List<FontGlyph> _glyphs = new List<FontGlyph>();

		public float RibbonWidth = 0.15f;
		public float RibbonSoftness = 0.5f;
		public int RibbonSegments = 12;
		public float OccludedOpacity = 1f;
		public float HeightOffset = 0.3f;
		public float OverlayThickness = 1f;
		public float Opacity = 1f;
		public bool ShowThroughWalls = true;
		/// <summary>1 draws ribbons in the world; anything else draws the screen overlay.</summary>
		public int RenderMode = 1;
		/// <summary>Opacity of non-leader trails when the leader is highlighted.</summary>
		public float NonLeaderAlpha = 0.35f;
		public Vector3 Color = PathStore.ToVector(0x30E0B0u);
		private TrailStatus _status = TrailStatus.Disabled;

		private static readonly Vector3 LabelBackground = new Vector3(0.04f, 0.05f, 0.07f);

		public enum TrailStatus
		{
			Drawing = 0,
			Disabled = 1,
			NoPartyMembers = 2,
			NoLeader = 3,
			SelfIsLeader = 4,
			NothingLongEnough = 5,
		}
	}
}

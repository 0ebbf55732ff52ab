/*
 * Turns the current target snapshot into circle geometry each frame. It converts each target's
 * location to world coordinates and keeps those within the draw distance. Only when more than the
 * circle limit remain does it sort, so that the nearest win. It then fills two meshes, submitted
 * with and without depth testing. Every early exit resets the missing-depth counter, so the depth
 * warning counts only consecutive frames that actually submitted. Failures are caught and warned
 * about once until Reset.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using CalroZo.Sdk;
using Scooper.Core;
using CalroZo.Sdk.Ddo;

namespace Scooper.PickupRange;

/// <summary>
/// Draws the published targets as flat circles on the ground: once depth-tested, and once more faintly so that they show through walls.
/// Only the nearest targets within the draw distance are drawn.
/// </summary>
internal static class PickupRangeRenderer {
    private const int DepthWarningFrames = 30;

    private static int _framesWithoutDepth;
    private static bool _warnedNoDepth;
    private static bool _warnedRenderFailure;
    private static bool _firstSubmitLogged;

    private static readonly CircleMesh DepthTested = new CircleMesh();
    private static readonly CircleMesh Overlay = new CircleMesh();
    private static readonly ByDistanceComparer ByDistance = new ByDistanceComparer();
    /// <summary>
    /// Reused every frame to avoid allocation. It doubles when full (96, 192, ...) and never
    /// shrinks.
    /// </summary>
    private static Candidate[] _candidates = new Candidate[96];

    public static void Render(IDdoGameDataProvider? game) {
        if (game == null)
            return;

        try {
            Draw(game);
        } catch (Exception e) {
            if (!_warnedRenderFailure) {
                _warnedRenderFailure = true;
                Scooper.Log.Warn($"Pickup range rendering failed: {e}");
            }
        }
    }

    private static void Draw(IDdoGameDataProvider game) {
        CharacterConfig? settings = Scooper.CurrentProfile;
        if (settings == null || !settings.ShowPickupRange) {
            _framesWithoutDepth = 0;
            return;
        }

        TargetSnapshot snapshot = TargetSnapshot.Current();
        if (snapshot.Targets.Count == 0) {
            _framesWithoutDepth = 0;
            return;
        }

        ulong characterId = game.GetCurrentCharacterId().GetValueOrDefault();
        if (characterId == 0) {
            _framesWithoutDepth = 0;
            return;
        }

        if (!TryGetWorldPosition(game, characterId, out Vector3 player)) {
            _framesWithoutDepth = 0;
            return;
        }

        // Clamped once per frame; NaN becomes 0.
        float fillAlpha = PickupRangeStyle.ClampAlpha(settings.PickupRangeFillAlpha);
        DepthTested.Clear();
        Overlay.Clear();

        int count = 0;
        IReadOnlyList<PickupTarget> targets = snapshot.Targets;
        for (int i = 0; i < targets.Count; i++) {
            PickupTarget target = targets[i];
            if (!TryGetWorldPosition(game, target.Id, out Vector3 position))
                continue;

            float distance = Vector3.Distance(position, player);
            if (distance > PickupRangeStyle.MaxDrawDistance)
                continue;

            if (count == _candidates.Length)
                Array.Resize(ref _candidates, _candidates.Length * 2);
            _candidates[count].Position = position;
            _candidates[count].Distance = distance;
            _candidates[count].Range = target.Range;
            _candidates[count].Kind = target.Kind;
            count++;
        }

        // With 60 candidates the array is sorted by distance and the nearest 48 are drawn; with 48
        // or fewer, the snapshot order is kept.
        if (count > PickupRangeStyle.MaxCircles)
            Array.Sort(_candidates, 0, count, ByDistance);

        int drawn = Math.Min(count, PickupRangeStyle.MaxCircles);
        for (int i = 0; i < drawn; i++) {
            Candidate candidate = _candidates[i];
            // Distance is full 3D, including height. A target 3.2 away with range 5 gets the
            // in-range colour.
            bool inRange = candidate.Distance <= candidate.Range;
            Vector3 color = PickupRangeStyle.ColorFor(candidate.Kind, inRange);
            DepthTested.AddCircle(candidate.Position, candidate.Range, PickupRangeStyle.Pack(color, fillAlpha), PickupRangeStyle.Pack(color, 1f));
            // The overlay copy uses 35% of the alpha: a fill alpha of 0.4 gives 0.14, and the ring
            // gets 0.35.
            Overlay.AddCircle(candidate.Position, candidate.Range,
                PickupRangeStyle.Pack(color, fillAlpha * PickupRangeStyle.OccludedAlphaScale),
                PickupRangeStyle.Pack(color, PickupRangeStyle.OccludedAlphaScale));
        }

        // Nothing is submitted when no target has a position within the draw distance.
        if (DepthTested.VertexCount == 0) {
            _framesWithoutDepth = 0;
            return;
        }

        game.SubmitColoredWorldTriangles(
            new ReadOnlySpan<WorldDrawVertex>(DepthTested.Vertices, 0, DepthTested.VertexCount),
            new ReadOnlySpan<int>(DepthTested.Indices, 0, DepthTested.IndexCount),
            WorldDrawDepthMode.Test);
        game.SubmitColoredWorldTriangles(
            new ReadOnlySpan<WorldDrawVertex>(Overlay.Vertices, 0, Overlay.VertexCount),
            new ReadOnlySpan<int>(Overlay.Indices, 0, Overlay.IndexCount),
            WorldDrawDepthMode.Always);

        if (!_firstSubmitLogged) {
            _firstSubmitLogged = true;
            // Index 0 is the nearest target only when sorting happened.
            Vector3 first = _candidates[0].Position;
            Scooper.Log.Info($"Pickup range: first submit, player=({player.X:F1}, {player.Y:F1}, {player.Z:F1}) "
                + $"circle0=({first.X:F1}, {first.Y:F1}, {first.Z:F1}) n={drawn}");
        }

        TrackDepthBuffer(game);
    }

    private static bool TryGetWorldPosition(IDdoGameDataProvider game, ulong entityId, out Vector3 position) {
        position = default;
        ILocation? location = game.GetEntityLocation(entityId);
        // LandblockRaw equal to uint.MaxValue is treated as having no position.
        if (location == null || location.LandblockRaw == uint.MaxValue || !location.Position.HasValue)
            return false;

        Vector3 local = location.Position.Value;
        // Landblock coordinates are scaled by 160 and added to the local offset: LandblockX 3 with
        // local X 12.5 gives 492.5. Z is used as is.
        position = new Vector3(160f * location.LandblockX + local.X, 160f * location.LandblockY + local.Y, local.Z);
        return true;
    }

    internal static void Reset() {
        _framesWithoutDepth = 0;
        _warnedNoDepth = false;
        _warnedRenderFailure = false;
        _firstSubmitLogged = false;
    }

    private static void TrackDepthBuffer(IDdoGameDataProvider game) {
        if (game.IsWorldDrawAvailable) {
            _framesWithoutDepth = 0;
            return;
        }

        _framesWithoutDepth++;
        // Fires once, after 30 consecutive frames in which geometry was submitted but
        // IsWorldDrawAvailable was false, and stays silent until Reset.
        if (_framesWithoutDepth >= DepthWarningFrames && !_warnedNoDepth) {
            _warnedNoDepth = true;
            Scooper.Log.Warn($"Submitted pickup range geometry for {DepthWarningFrames} consecutive frames but FenraVex reports no usable depth buffer; the circles may not be visible.");
        }
    }

    private sealed class ByDistanceComparer : IComparer<Candidate> {
        public int Compare(Candidate x, Candidate y) {
            return x.Distance.CompareTo(y.Distance);
        }
    }

    private struct Candidate {
        public Vector3 Position;
        public float Distance;
        public float Range;
        public PickupRangeKind Kind;
    }
}

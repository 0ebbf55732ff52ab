/*
 * Draws colored rings under the followed target and under this character's followers, and keeps a
 * metadata cache in step with the same followers. CollectTargets fills a list from the settings
 * and from follower beacons. Render resolves each target to a world position, smooths it through
 * the position predictor and fades it by camera distance. It then feeds every ring to two mesh
 * builders, submitted as a solid depth-tested pass and a faint behind-walls pass. Drawing and
 * syncing keep separate target lists and swallow their exceptions.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using CalroZo.Sdk.Ddo;

namespace AutoFollow;

/// <summary>
/// Renders world-space rings around the player and around enabled followers.
/// </summary>
internal static class WorldRingRenderer
{
    /// <summary>
    /// Number of consecutive frames that submit geometry without world drawing before the single
    /// warning.
    /// </summary>
    private const int MissingDepthWarningFrames = 30;
    /// <summary>
    /// Despite the names, both builders receive every ring: Player holds the solid pass and
    /// Followers holds the faint echo.
    /// </summary>
    private static readonly RingMeshBuilder Player = new();
    private static readonly RingMeshBuilder Followers = new();
    /// <summary>
    /// Render and the entity sync fill separate lists, so one never clears the other's targets
    /// while it is in use.
    /// </summary>
    private static readonly List<RingTarget> PlayerTargets = new();
    private static readonly List<RingTarget> FollowerTargets = new();
    private static readonly List<ulong> TrackedFollowerIds = new();
    private static readonly AAFFlightSpeedPredictor TrackedPositions = new();
    /// <summary>
    /// Last valid camera eye, reused when the camera reports an invalid eye so that rings keep
    /// fading.
    /// </summary>
    private static Vector3 lastFadeReference;
    private static bool hasLastFadeReference;
    private static int framesWithoutDepth;
    private static bool depthWarningLogged;
    private static bool renderFailureLogged;
    private static bool syncFailureLogged;

    public static void Draw(IDdoGameDataProvider game)
    {
        if (game is null)
            return;

        try
        {
            Render(game);
        }
        catch (Exception ex)
        {
            if (!renderFailureLogged)
            {
                renderFailureLogged = true;
                AutoFollow.AAF.Log.Warn("World ring rendering failed.", ex);
            }
        }
    }

    /// <summary>
    /// Gathers the same targets as rendering and hands their ids to CharacterMetaCache.Refresh; failures are logged once,
    /// like Draw.
    /// </summary>
    public static void SyncTrackedEntities(IDdoGameDataProvider game)
    {
        if (game is null)
            return;

        try
    {
        CollectTargets(game, FollowerTargets);
        TrackedFollowerIds.Clear();
        foreach (RingTarget t in FollowerTargets)
            TrackedFollowerIds.Add(t.EntityId);

        CharacterMetaCache.Refresh(game, TrackedFollowerIds);
    }
    catch (Exception ex)
    {
        if (!syncFailureLogged)
        {
            syncFailureLogged = true;
            AutoFollow.AAF.Log.Warn("World ring entity sync failed.", ex);
        }
    }
    }

    private static void Render(IDdoGameDataProvider game)
    {
        CollectTargets(game, PlayerTargets);
        // With no targets nothing is submitted, so the missing-depth streak restarts.
        if (PlayerTargets.Count == 0)
        {
            framesWithoutDepth = 0;
            return;
        }

        CalroZo.Sdk.CameraView camera = game.GetCameraView();
        // An invalid camera skips the frame and leaves the depth streak untouched.
        if (!camera.IsValid)
            return;

        System.Numerics.Vector3 fadeReference = camera.Eye;
        bool hasCameraFade = true;
        if (CharacterSpawnRing.IsValidPosition(fadeReference))
        {
            lastFadeReference = fadeReference;
            hasLastFadeReference = true;
        }
        else if (hasLastFadeReference)
        {
            fadeReference = lastFadeReference;
        }
        else
        {
            // When no valid eye has ever been seen, rings draw at full alpha and are not culled by
            // distance.
            hasCameraFade = false;
        }

        float time = (float)ImGuiNET.ImGui.GetTime();
        Player.Reset();
        Followers.Reset();

        foreach (RingTarget target in PlayerTargets)
        {
            CalroZo.Sdk.ILocation? location = game.GetEntityLocation(target.EntityId);
            // Skips entities with no location, with the all-ones landblock value, or with no
            // position.
            if (location is null || location.LandblockRaw == uint.MaxValue)
                continue;

            if (location.Position is not System.Numerics.Vector3 local)
                continue;

            // Combines landblock index and local offset: landblock X 2 with local X 5 gives 160 ×
            // 2 + 5 = 325. Z is raised by 0.05.
            var world = new System.Numerics.Vector3(
                160f * location.LandblockX + local.X,
                160f * location.LandblockY + local.Y,
                local.Z + 0.05f);

            var velocity = location.Velocity ?? System.Numerics.Vector3.Zero;
            // A missing velocity counts as zero. The predicted position is used for both culling
            // and drawing.
            var stablePosition = TrackedPositions.Predict(target.EntityId, world, velocity, time);
            float fade = 1.0f;

            if (hasCameraFade)
            {
                float distance = System.Numerics.Vector3.Distance(stablePosition, fadeReference);
                // Rings beyond FadeEndDistance are dropped rather than drawn at zero alpha.
                if (distance > CharacterSpawnRing.FadeEndDistance)
                    continue;

                fade = CharacterSpawnRing.FadeForDistance(distance);
            }

            Player.AddRing(new RingRequest { Position = stablePosition, Color = target.Color, Alpha = fade, Style = target.Style, Time = time });
            // The echo ring uses 35% of the solid alpha; for example, 0.8 becomes 0.28.
            Followers.AddRing(new RingRequest { Position = stablePosition, Color = target.Color, Alpha = fade * 0.35f, Style = target.Style, Time = time });
        }

        // Pruning runs after every target of this frame has been predicted.
        TrackedPositions.Prune(time);

        // Every target may have been skipped or culled; in that case nothing is submitted and the
        // streak restarts.
        if (Player.VertexCount == 0)
        {
            framesWithoutDepth = 0;
            return;
        }

        // Solid rings first, then a fainter echo of each ring.
        game.SubmitColoredWorldTriangles(
            Player.Vertices.AsSpan(0, Player.VertexCount),
            Player.Indices.AsSpan(0, Player.IndexCount),
            CalroZo.Sdk.WorldDrawDepthMode.DepthRead);
        // The echo pass uses the same geometry but draws only where depth marks it as behind
        // walls.
        game.SubmitColoredWorldTriangles(
            Followers.Vertices.AsSpan(0, Followers.VertexCount),
            Followers.Indices.AsSpan(0, Followers.IndexCount),
            CalroZo.Sdk.WorldDrawDepthMode.OnlyBehindWalls);
        // Runs only after a frame that actually submitted geometry.
        CheckDepthBufferHealth(game);
    }

    /// <summary>
    /// Clears and refills the list: first the target from Following when the setting is on, then, if
    /// the follower setting is enabled, each follower profile that passes its check and belongs to
    /// the current character.
    /// </summary>
    private static void CollectTargets(IDdoGameDataProvider game, List<RingTarget> targets)
    {
        targets.Clear();
        FollowingConfig settings = AutoFollow.AAF.Settings;
        // The leader ring needs the setting on, following enabled and a nonzero target id.
        if (settings is not null && settings.ShowLeaderRing && FollowGlue.IsEnabled() && Following.TargetId() is not 0UL)
            targets.Add(new RingTarget
            {
                EntityId = Following.TargetId(),
                Color = CharacterSpawnRing.Blue,
                Style = settings.LeaderRingStyle
            });

        LeaderSettings follower = AutoFollow.AAF.Character;
        if (follower is null || !follower.ShowFollowerRings)
            return;

        ulong local = game.GetCurrentCharacterId() ?? 0;
        // Without a current character id, no beacon can be matched to this leader.
        if (local is 0)
            return;

        foreach (FollowerBeacon followerProfile in FollowerStateMmf.ReadFollowerBeacons())
        {
            if (!followerProfile.IsValid() || followerProfile.LeaderId() != local)
                continue;

            System.Numerics.Vector3 color;
            // Stuck takes priority over state, so a stuck paused follower is red. States other
            // than paused or following get no ring.
            if (followerProfile.IsStuck())
                color = CharacterSpawnRing.Red;
            else if (followerProfile.State() == FollowState.Paused)
                color = CharacterSpawnRing.Amber;
            else if (followerProfile.State() == FollowState.Following)
                color = CharacterSpawnRing.Green;
            else
                continue;

            targets.Add(new RingTarget
            {
                EntityId = followerProfile.Id(),
                Color = color,
                Style = follower.FollowerRingStyle
            });
        }
    }

    private static void CheckDepthBufferHealth(IDdoGameDataProvider game)
    {
        // Any frame with world drawing available ends the streak, so only 30 misses in a row
        // produce the warning.
        if (game.IsWorldDrawAvailable)
        {
            framesWithoutDepth = 0;
            return;
        }

        framesWithoutDepth++;
        if (framesWithoutDepth >= MissingDepthWarningFrames && !depthWarningLogged)
        {
            depthWarningLogged = true;
            AutoFollow.AAF.Log.Warn(
                $"Submitted world ring geometry for {MissingDepthWarningFrames} consecutive " +
                "frames but FenraVex reports no usable depth buffer; " +
                "the rings may not be visible.");
        }
    }
}

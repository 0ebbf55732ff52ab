/*
 * The follower's side of following. Following holds the one follow session of this client (whom it
 * follows and in which state) and the facade the window and the event handlers use.
 * FollowController, stepped after each session refresh, reads the leader's snapshot from the shared
 * "AAF.SessionData" array, walks the leader's trail of waypoints with the movement keys and the
 * heading Navigation works out, stops within the follow distance the leader publishes, and notes
 * when the leader is lost or the follower is stuck. It also runs the command bus, the held
 * attack/block sync and the follower's automatic door and journal handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;
using AwesomeAF;
using CalroZo.Sdk.Ddo;

namespace AutoFollow
{
    [Flags]
    internal enum MoveKeys
    {
        None = 0,
        Forward = 1,
        Backward = 2,
        StrafeLeft = 4,
        StrafeRight = 8
    }

    internal enum FollowIcons
    {
        None,
        Navigation
    }

    /// <summary>What the follower is doing right now: moving with the leader, lost it, or halted.</summary>
    internal enum FollowerState
    {
        Following,
        Lost,
        Stopped
    }

    /// <summary>A position in the world: landblock plus the local position inside it.</summary>
    internal readonly struct WorldPosition
    {
        private readonly byte landblockX;
        private readonly byte landblockY;
        private readonly Vector3 position;

        public WorldPosition(byte landblockX, byte landblockY, Vector3 position)
        {
            this.landblockX = landblockX;
            this.landblockY = landblockY;
            this.position = position;
        }

        public WorldPosition(EntitySnapshot snapshot) : this(snapshot.GetLandblockX(), snapshot.GetLandblockY(), snapshot.GetPosition())
        {
        }

        public byte GetLandblockX() => landblockX;
        public byte GetLandblockY() => landblockY;
        public Vector3 GetPosition() => position;
    }

    /// <summary>The window's and the handlers' view of the follow session.</summary>
    internal sealed class FollowControl
    {
        public ulong TargetId() => Following.TargetId();

        public void SetTarget(ulong id)
        {
            Following.Session().TargetInstanceId = id;
            AAF.Log.Info($"Follow target set to 0x{id:X16}");
        }

        public FollowState State() => Following.Session().State;

        public void SetState(FollowState state) => Following.Session().State = state;

        public void Stop() => Following.Session().Stop();

        public void Resume() => Following.Session().Resume();

        /// <summary>Held while paused: AAF neither turns it nor changes its selection.</summary>
        public bool IsHeld() => Following.Session().State == FollowState.Paused;

        public bool IsAutoPaused() => IsHeld() && FollowController.Instance.IsAutoPaused();
    }

    internal static class Following
    {
        private static readonly FollowSession session = new FollowSession();
        private static readonly FollowControl control = new FollowControl();
        private static ulong? openContainer;
        private static bool inProgress;

        public static FollowSession Session() => session;

        public static FollowControl Controller() => control;

        public static ulong TargetId() => session.TargetInstanceId ?? 0UL;

        public static bool IsFollowing() => session.State == FollowState.Following && TargetId() != 0;

        /// <summary>Starts following the given player.</summary>
        public static void Follow(ulong leaderId)
        {
            if (leaderId == 0)
                return;
            session.TargetInstanceId = leaderId;
            session.State = FollowState.Following;
            AAF.Log.Info($"Following 0x{leaderId:X16}");
        }

        /// <summary>On the leader: tells every client on this computer to follow it.</summary>
        public static void AllFollowMeNow() => FollowerBroadcast.Send(FollowerCommand.FollowMe, 0, 0, 0);

        public static void StopMoving() => FollowController.Instance?.Halt();

        public static void SetOpenContainer(ulong? containerId) => openContainer = containerId;

        public static ulong? OpenContainer() => openContainer;

        /// <summary>True between a progress bar's start and stop (mounting, recalling …).</summary>
        public static bool InProgress() => inProgress;

        public static void SetInProgress(bool value) => inProgress = value;
    }

    internal static class FollowGlue
    {
        /// <summary>True while this client has a leader and is following or paused.</summary>
        public static bool IsEnabled() => Following.TargetId() != 0 && Following.Session().State != FollowState.Stopped;
    }

    /// <summary>The leader's latest snapshot, read from the shared session array.</summary>
    internal static class LeaderTracker
    {
        private static EntitySnapshot? current;

        public static EntitySnapshot? GetCurrent() => current;

        public static void Refresh()
        {
            ulong leader = Following.TargetId();
            current = leader == 0 ? null : EntitySnapshots.FindLatest(AAF.SessionMmf.ReadAll(), leader, DateTime.UtcNow);
        }
    }

    internal sealed class FollowController
    {
        /// <summary>Used when the leader publishes no distance of its own.</summary>
        public const float DefaultFollowDistance = 2f;
        private static readonly TimeSpan StuckAfter = TimeSpan.FromSeconds(3);
        private const float StuckMovement = 0.2f;

        public static FollowController Instance { get; private set; } = new FollowController();

        private MoveKeys keys;
        private bool lost;
        private bool stuck;
        private bool autoPaused;
        private Vector3 lastPosition;
        private DateTime lastMovedAt = DateTime.UtcNow;

        public static void Initialize()
        {
            Instance = new FollowController();
            FollowerBroadcast.Open();
            Messenger.Open();
        }

        public static void Shutdown()
        {
            HeldInputSync.Shutdown();
            Instance.Halt();
            FollowerBroadcast.Close();
            Messenger.Close();
        }

        public FollowIcons NavIcon() => FollowGlue.IsEnabled() ? FollowIcons.Navigation : FollowIcons.None;

        public FollowerState State()
        {
            if (Following.Session().State != FollowState.Following)
                return FollowerState.Stopped;
            return lost ? FollowerState.Lost : FollowerState.Following;
        }

        public bool IsStuck() => stuck;

        public bool IsLost() => lost;

        public bool IsAutoPaused() => autoPaused;

        public MoveKeys Keys() => keys;

        /// <summary>Releases every movement key this controller holds.</summary>
        public void Halt() => Apply(MoveKeys.None);

        /// <summary>One follow step: bus, held inputs, then movement toward the leader.</summary>
        public void Step(IDdoGameDataProvider game)
        {
            if (game == null)
                return;
            CommandReceiver.Poll();
            HeldInputSync.OnFrame(game);
            HeldInputSync.CheckFollowers();
            CheckAutoPause(game);
            if (!Following.IsFollowing())
            {
                lost = false;
                stuck = false;
                Halt();
                return;
            }

            var settings = AAF.Settings;
            if (settings?.AutoDimensionDoor == true)
                _ = GameActions.AutoUseDimensionDoor();
            if (settings?.CloseExplorerJournals == true)
                _ = GameActions.CloseExplorer();

            EntitySnapshot me = AAF.SessionData;
            EntitySnapshot? leader = LeaderTracker.GetCurrent();
            // The leader must have a fresh snapshot on this computer and stand in the same area.
            if (leader is null || me.GetInstanceId() == 0 || leader.Value.GetAreaId() != me.GetAreaId())
            {
                if (!lost)
                    AAF.Log.Info($"Leader 0x{Following.TargetId():X16} lost");
                lost = true;
                stuck = false;
                Halt();
                return;
            }
            lost = false;

            var here = new WorldPosition(me);
            var toLeader = Navigation.Offset(here, new WorldPosition(leader.Value));
            float distance = leader.Value.GetFollowDistance() > 0 ? leader.Value.GetFollowDistance() : DefaultFollowDistance;
            if (new Vector2(toLeader.X, toLeader.Y).Length() <= distance)
            {
                Waypoints.Clear();
                stuck = false;
                Halt();
                return;
            }

            Vector3 goal = Waypoints.Next(here) is { } waypoint ? Navigation.Offset(here, waypoint) : toLeader;
            double heading = Navigation.HeadingFromRotation(me.GetHeading());
            double targetHeading = Navigation.ToCompassHeading(Math.Atan2(goal.Y, goal.X));
            Movement movement = Navigation.GetMovement(heading, targetHeading);
            Navigation.SetHeading(heading, movement.GetHeading());
            Apply(movement.GetKeys());
            TrackStuck(me.GetPosition());
        }

        private void TrackStuck(Vector3 position)
        {
            var now = DateTime.UtcNow;
            if (keys == MoveKeys.None || Vector3.Distance(position, lastPosition) > StuckMovement)
            {
                lastPosition = position;
                lastMovedAt = now;
                stuck = false;
                return;
            }
            if (!stuck && now - lastMovedAt > StuckAfter)
            {
                stuck = true;
                AAF.Log.Warn("Follower is stuck");
            }
        }

        private void Apply(MoveKeys wanted)
        {
            var game = AAF.Game();
            if (wanted == keys || game == null)
                return;
            game.RunningForward = wanted.HasFlag(MoveKeys.Forward);
            game.RunningBackward = wanted.HasFlag(MoveKeys.Backward);
            game.StrafeLeft = wanted.HasFlag(MoveKeys.StrafeLeft);
            game.StrafeRight = wanted.HasFlag(MoveKeys.StrafeRight);
            keys = wanted;
        }

        [DllImport("user32.dll")]
        private static extern nint GetForegroundWindow();

        /// <summary>
        /// With AutoPauseWhenInUse, a following client brought to the front pauses and resumes once
        /// it is in the back again. Only the Windows host can tell which window is in front.
        /// </summary>
        private void CheckAutoPause(IDdoGameDataProvider game)
        {
            if (!OperatingSystem.IsWindows())
                return;
            var session = Following.Session();
            bool inFront = GetForegroundWindow() == game.GetGameWindowHandle();
            if (inFront && session.State == FollowState.Following && AAF.Settings?.AutoPauseWhenInUse != false)
            {
                session.AutoPause();
                autoPaused = true;
                Halt();
            }
            else if (!inFront && autoPaused)
            {
                autoPaused = false;
                if (session.State == FollowState.Paused && !session.IsPausedByUser)
                    session.State = FollowState.Following;
            }
        }
    }

    /// <summary>The leader's trail: positions it passed, walked in order so that corners are followed.</summary>
    internal static class Waypoints
    {
        private const float Spacing = 1.5f;
        private const float Reached = 1f;
        private const int MaxCount = 200;
        private static readonly LinkedList<WorldPosition> trail = new LinkedList<WorldPosition>();

        public static int Count => trail.Count;

        public static IEnumerable<WorldPosition> All() => trail;

        public static void Reload() => Clear();

        public static void Clear() => trail.Clear();

        public static void Add(WorldPosition position)
        {
            if (trail.Last != null && Navigation.Offset(trail.Last.Value, position).Length() < Spacing)
                return;
            trail.AddLast(position);
            if (trail.Count > MaxCount)
                trail.RemoveFirst();
        }

        /// <summary>Drops the waypoints already reached and returns the next one, if any.</summary>
        public static WorldPosition? Next(WorldPosition here)
        {
            while (trail.First != null)
            {
                var offset = Navigation.Offset(here, trail.First.Value);
                if (new Vector2(offset.X, offset.Y).Length() > Reached)
                    return trail.First.Value;
                trail.RemoveFirst();
            }
            return null;
        }
    }

    internal static class WaypointManager
    {
        /// <summary>Adds the leader's latest position to the trail while this client follows.</summary>
        public static void Tick(IDdoGameDataProvider game)
        {
            if (!Following.IsFollowing() || LeaderTracker.GetCurrent() is not { } leader || leader.GetInstanceId() == 0)
                return;
            if (leader.GetAreaId() != AAF.SessionData.GetAreaId())
            {
                Waypoints.Clear();
                return;
            }
            Waypoints.Add(new WorldPosition(leader));
        }
    }

    internal static class TargetTracker
    {
        /// <summary>After each session refresh: find the leader, step the follower, sync the ring entities.</summary>
        public static void Update(IDdoGameDataProvider game)
        {
            LeaderTracker.Refresh();
            FollowController.Instance.Step(game);
            WorldRingRenderer.SyncTrackedEntities(game);
        }

        public static void Render(IDdoGameDataProvider game) => WorldRingRenderer.Draw(game);
    }

    /// <summary>Draws the trail the follower walks and a small status label while it follows.</summary>
    internal static class MapOverlay
    {
        private static readonly RingMeshBuilder trailMesh = new RingMeshBuilder();

        public static void Render(IDdoGameDataProvider game)
        {
            if (!Following.IsFollowing() || Waypoints.Count == 0 || !game.IsWorldDrawAvailable)
                return;
            trailMesh.Reset();
            float time = (float)ImGuiNET.ImGui.GetTime();
            foreach (var point in Waypoints.All())
            {
                var local = point.GetPosition();
                var world = new Vector3(160f * point.GetLandblockX() + local.X, 160f * point.GetLandblockY() + local.Y, local.Z + 0.05f);
                trailMesh.AddRing(new RingRequest { Position = world, Color = CharacterSpawnRing.Blue, Alpha = 0.3f, Style = RingStyle.Flat, Time = time });
            }
            game.SubmitColoredWorldTriangles(trailMesh.Vertices.AsSpan(0, trailMesh.VertexCount), trailMesh.Indices.AsSpan(0, trailMesh.IndexCount));
        }

        public static void RenderLabels(IDdoGameDataProvider game)
        {
            if (!FollowGlue.IsEnabled())
                return;
            var state = FollowController.Instance.State();
            string text = state switch
            {
                FollowerState.Lost => "AAF: leader lost",
                FollowerState.Stopped => "AAF: paused",
                _ => FollowController.Instance.IsStuck() ? "AAF: stuck" : "AAF: following"
            };
            var drawList = ImGuiNET.ImGui.GetForegroundDrawList();
            drawList.AddText(new Vector2(10f, 10f), ImGuiNET.ImGui.GetColorU32(new System.Numerics.Vector4(1f, 1f, 1f, 0.8f)), text);
        }
    }
}

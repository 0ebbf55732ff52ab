/*
 * Turns headings and positions into movement keys and facing changes, reads entity flags, stores
 * hotkey bindings, and relays held attack and block from a leading client to its followers.
 * Navigation is stateless math. Its heading results feed Movement objects and the game calls that
 * set heading and camera pitch. HeldInputSync keeps all its state in static fields guarded by one
 * lock. It is driven by four entry points: a per-frame tick, the leader's Block input, incoming
 * leader frames, and a follower check. The leader resends a held state every second and followers
 * drop it after 1.5 seconds of silence, which leaves half a second of slack.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Numerics;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Properties;

namespace AutoFollow
{
    class Navigation
    {
        /// <summary>
        /// Radians, about 0.74 degrees; shared as the "close enough" threshold by the heading,
        /// facing and pitch helpers.
        /// </summary>
        public const float HeadingTolerance = 0.013f;

        /// <summary>
        /// Multiples of pi/8, used by GetMovement as the edges and centres of eight 45-degree
        /// sectors.
        /// </summary>
        public const double PiOver8 = 0.39269908169872414;
        public const double PiOver4 = 0.7853981633974483;
        public const double ThreePiOver8 = 1.1780972450961724;
        public const double PiOver2 = 1.5707963267948966;
        public const double FivePiOver8 = 1.9634954084936207;
        public const double ThreePiOver4 = 2.356194490192345;
        public const double SevenPiOver8 = 2.748893571891069;
        public const double NinePiOver8 = 3.5342917352885173;
        public const double FivePiOver4 = 3.9269908169872414;
        public const double ElevenPiOver8 = 4.319689898685965;
        public const double ThreePiOver2 = 4.71238898038469;
        public const double ThirteenPiOver8 = 5.105088062083414;
        public const double SevenPiOver4 = 5.497787143782138;
        public const double FifteenPiOver8 = 5.890486225480862;
        public const double TwoPi = 6.283185307179586;

        /// <summary>
        /// Acos returns 0 to pi, so the rotation angle is 0 to 2pi before conversion; for example W
        /// = 1 gives angle 0 and heading pi/2.
        /// </summary>
        public static double HeadingFromRotation(Quaternion rotation)
        {
            return ToCompassHeading(2 * Math.Acos(rotation.W));
        }

        public static double ToCompassHeading(double angle)
        {
            // Negates the angle and shifts it by a quarter turn; angle pi becomes -pi/2, which the
            // wrap below turns into 3pi/2.
            angle = angle * -1 + PiOver2;

            if (angle < 0)
            {
                angle += TwoPi;
            }

            return angle;
        }

        /// <summary>
        /// Example: tx = pi/2, ty = 0 gives angle pi/2, which lands in the StrafeRight sector with
        /// heading 0 - pi/2 = -pi/2; headings set here are not rewrapped and may be negative.
        /// </summary>
        public static Movement GetMovement(double tx, double ty)
        {
            double angle = AngleDifference(tx, ty);
            // After this wrap the angle lies in [0, 2pi), so one of the eight sectors below always
            // matches unless the input is NaN, which leaves default keys and heading 0.
            if (angle < 0)
            {
                angle += TwoPi;
            }

            Movement movement = new Movement();

            // The forward sector spans the 0/2pi seam, so it is the only branch that tests with
            // "or"; an angle of exactly pi/8 goes forward because of the inclusive bound.
            if (angle >= FifteenPiOver8 || angle <= PiOver8)
            {
                movement.SetKeys(MoveKeys.Forward);
                movement.SetHeading(ty);
            }
            else if (angle > PiOver8 && angle <= ThreePiOver8)
            {
                movement.SetKeys(MoveKeys.Forward | MoveKeys.StrafeRight);
                movement.SetHeading(ty - PiOver4);
            }
            else if (angle > ThreePiOver8 && angle <= FivePiOver8)
            {
                movement.SetKeys(MoveKeys.StrafeRight);
                movement.SetHeading(ty - PiOver2);
            }
            else if (angle > FivePiOver8 && angle <= SevenPiOver8)
            {
                movement.SetKeys(MoveKeys.Backward | MoveKeys.StrafeRight);
                movement.SetHeading(ty - ThreePiOver4);
            }
            else if (angle > SevenPiOver8 && angle <= NinePiOver8)
            {
                movement.SetKeys(MoveKeys.Backward);
                movement.SetHeading(ty - Math.PI);
            }
            else if (angle > NinePiOver8 && angle <= ElevenPiOver8)
            {
                movement.SetKeys(MoveKeys.Backward | MoveKeys.StrafeLeft);
                movement.SetHeading(ty - FivePiOver4);
            }
            else if (angle > ElevenPiOver8 && angle <= ThirteenPiOver8)
            {
                movement.SetKeys(MoveKeys.StrafeLeft);
                movement.SetHeading(ty - ThreePiOver2);
            }
            else if (angle > ThirteenPiOver8 && angle <= FifteenPiOver8)
            {
                movement.SetKeys(MoveKeys.Forward | MoveKeys.StrafeLeft);
                movement.SetHeading(ty - SevenPiOver4);
            }

            return movement;
        }

        /// <summary>
        /// Adds 160 units per landblock step to the local position difference. For example, p one
        /// block east of h with local X 10 and 150 gives 160 + (10 - 150) = 20.
        /// </summary>
        public static Vector3 Offset(WorldPosition h, WorldPosition p)
        {
            float dx = 160 * (p.GetLandblockX() - h.GetLandblockX());
            float dy = 160 * (p.GetLandblockY() - h.GetLandblockY());
            Vector3 dr = p.GetPosition() - h.GetPosition();

            dr.X += dx;
            dr.Y += dy;

            return dr;
        }

        public static Vector3 Offset(WorldPosition from, ILocation to)
        {
            // A null target yields Vector3.Zero, the same result as a target at the same spot, so
            // callers cannot tell the two apart.
            if (to == null)
            {
                return Vector3.Zero;
            }

            float dx = 160 * (to.LandblockX - from.GetLandblockX());
            float dy = 160 * (to.LandblockY - from.GetLandblockY());
            Vector3 dr = to.Position.Value - from.GetPosition();
            dr.X += dx;
            dr.Y += dy;
            return dr;
        }

        public static void TurnTowards(Quaternion from, Quaternion to)
        {
            double fromHead = from.GetHeadingRadians();
            double toHead = to.GetHeadingRadians();

            // Compares raw radians with no wrapping, and calls the game only when the difference
            // exceeds the tolerance, to avoid resending the same heading every frame.
            if (Math.Abs(fromHead - toHead) > HeadingTolerance)
            {
                AAF.Game().SetCharacterHeading(toHead);
            }
        }

        public static bool IsWithin(double heading, double targetHeading, double tolerance)
        {
            double offset = AngleDifference(heading, targetHeading);
            return Math.Abs(offset) <= tolerance;
        }

        /// <summary>
        /// Both inputs are first shifted into [0, 2pi). Example: heading 1.0 and target 1.01 give
        /// (1.0 - 1.01 + pi/2) % 2pi - pi/2 = -0.01.
        /// </summary>
        public static double AngleDifference(double heading, double targetHeading)
        {
            double h = (heading + TwoPi) % TwoPi;
            double t = (targetHeading + TwoPi) % TwoPi;
            return ((h - t + PiOver2) % TwoPi + TwoPi) % TwoPi - PiOver2;
        }

        public static void SetHeading(double heading, double targetHeading)
        {
            // Same tolerance gate as TurnTowards, but takes headings that are already in radians.
            if (Math.Abs(heading - targetHeading) > HeadingTolerance)
            {
                AAF.Game().SetCharacterHeading(targetHeading);
            }
        }

        public static bool IsFacing(double from, double to)
        {
            return IsWithin(from, to, HeadingTolerance);
        }

        /// <summary>
        /// Reuses HeadingTolerance as the threshold even though pitch here is in degrees, so any
        /// change above 0.013 degrees is written.
        /// </summary>
        public static void SetCameraPitch(float from, float to)
        {
            if (Math.Abs(from - to) > HeadingTolerance)
            {
                AAF.Game().CameraPitchDegrees = to;
            }
        }

        /// <summary>
        /// Reads the current pitch from the game first, then applies the same threshold as the
        /// two-argument overload.
        /// </summary>
        public static void SetCameraPitch(float to)
        {
            float from = AAF.Game().CameraPitchDegrees;
            if (Math.Abs(from - to) > HeadingTolerance)
            {
                AAF.Game().CameraPitchDegrees = to;
            }
        }

        /// <summary>
        /// True only when the entity is non-null, the property exists as a byte property, and its
        /// value is above zero; any other property type counts as false.
        /// </summary>
        public static bool HasStateFlag(IEntity entity)
        {
            return entity?.GetProperty(529u) is IByteProperty l && l.ByteValue > 0;
        }

        public static bool HasActivityFlag(IEntity entity)
        {
            return entity?.GetProperty(268484148u) is IByteProperty l && l.ByteValue > 0;
        }

        /// <summary>
        /// Needs both conditions; a missing byte property counts as 0 and makes the result false
        /// even when the enum matches.
        /// </summary>
        public static bool IsStatusSixWithValue(IEntity entity)
        {
            var px = entity?.GetProperty(316u) as IEnumProperty;
            var py = entity?.GetProperty(268438048u) as IByteProperty;
            return (px != null && px.RawUInt32 == 6) && (py?.ByteValue ?? 0) > 0;
        }

        public static bool IsStatusSix(IEntity entity)
        {
            return (entity?.GetProperty(316u) as IEnumProperty)?.UInt32Value == 6;
        }

        /// <summary>
        /// Null checked once up front, so the fallback byte lookup can call the entity directly;
        /// the fallback matches only the exact value 1.
        /// </summary>
        public static bool IsStatusSixOrMarked(IEntity entity)
        {
            if (entity == null)
            {
                return false;
            }

            if (IsStatusSix(entity))
            {
                return true;
            }

            return (entity.GetProperty(268445168u) as IByteProperty)?.ByteValue == 1;
        }

        public static bool IsStatusThree(IEntity entity)
        {
            return (entity?.GetProperty(316u) as IEnumProperty)?.UInt32Value == 3;
        }
    }

    /// <summary>
    /// Plain name and float pair; the parameterless constructor leaves the name null and the value
    /// 0.
    /// </summary>
    class NamedValue
    {
        private string name;
        private float value;

        public NamedValue()
        {
        }

        public NamedValue(string name, float value)
        {
            this.SetName(name);
            this.SetValue(value);
        }

        public string GetName()
        {
            return name;
        }

        public void SetName(string value)
        {
            name = value;
        }

        public float GetValue()
        {
            return value;
        }

        public void SetValue(float value)
        {
            this.value = value;
        }
    }

    static class HeldInputSync
    {
        private const uint BlockInput = 268435592u;
        private const uint AutonomyProperty = 268450340u;

        /// <summary>
        /// RefreshInterval must stay below StaleAfter, or followers would drop a held state between
        /// two refreshes.
        /// </summary>
        internal static readonly TimeSpan RefreshInterval = TimeSpan.FromSeconds(1.0);
        internal static readonly TimeSpan StaleAfter = TimeSpan.FromSeconds(1.5);
        private static readonly TimeSpan AutonomyPollInterval = TimeSpan.FromSeconds(1.0);
        private static readonly object Sync = new object();
        /// <summary>
        /// Starts at MinValue so the first frame always polls autonomy.
        /// </summary>
        private static DateTime lastAutonomyPoll = DateTime.MinValue;

        /// <summary>
        /// The leader* fields hold what this client last sent as leader; the following* fields and
        /// last*Frame hold what it is applying as a follower.
        /// </summary>
        private static bool leaderAttackDown;
        private static DateTime leaderAttackSentAt;
        private static bool leaderBlockDown;
        private static DateTime leaderBlockSentAt;
        private static bool followingAttack;
        private static DateTime lastAttackFrame = DateTime.MinValue;
        private static bool followingBlock;
        private static DateTime lastBlockFrame = DateTime.MinValue;
        private static bool autonomous;

        internal static bool IsAutonomous() => autonomous;

        private static void SetAutonomous(bool value) => autonomous = value;

        /// <summary>
        /// Per frame: push the leader's held state to the followers when it changes,
        /// keep refreshing it while it stays down, and poll the autonomy flag.
        /// </summary>
        internal static void OnFrame(IDdoGameDataProvider d)
        {
            if (d == null)
            {
                return;
            }

            DateTime now = DateTime.UtcNow;

            // Runs every frame before the poll gate, so held-state pushes are never throttled by
            // the one-second autonomy interval.
            PushLeaderState(d, now);

            // Uses <=, so polls happen only after strictly more than one second has passed.
            if (now - lastAutonomyPoll <= AutonomyPollInterval)
            {
                return;
            }

            lastAutonomyPoll = now;
            PollAutonomy(d);
        }

        private static void PushLeaderState(IDdoGameDataProvider d, DateTime now)
        {
            // Only a client that is not following counts as leader, so starting to follow drives
            // attacking false and sends one "up" frame.
            bool leading = !FollowGlue.IsEnabled();
            bool attacking = leading && d.IsHeldAttack();

            lock (Sync)
            {
                // Sends on any change, and also every RefreshInterval while held down; an up state
                // is sent once, not repeated.
                if (attacking != leaderAttackDown || attacking && now - leaderAttackSentAt >= RefreshInterval)
                {
                    if (attacking != leaderAttackDown)
                    {
                        AAF.Log.Debug($"HeldAttack: leader attack {(attacking ? "down" : "up")}");
                    }

                    leaderAttackDown = attacking;
                    leaderAttackSentAt = now;
                    Messenger.Send(MessageKind.HeldAttack, attacking ? 1UL : 0UL, 0UL, 0UL);
                }

                // Block down is set only by OnSendInput, so a leader who switches to following
                // would otherwise never send the release. The early return also skips the block
                // refresh below.
                if (leaderBlockDown && !leading)
                {
                    leaderBlockDown = false;
                    leaderBlockSentAt = now;
                    Messenger.Send(MessageKind.HeldBlock, 0UL, 0UL, 0UL);
                    return;
                }

                if (leaderBlockDown && now - leaderBlockSentAt >= RefreshInterval)
                {
                    leaderBlockSentAt = now;
                    Messenger.Send(MessageKind.HeldBlock, 1UL, 0UL, 0UL);
                }
            }
        }

        /// <summary>
        /// Mirrors the leader's own Block presses to the followers.
        /// </summary>
        internal static Task OnSendInput(uint input, InputState state, ulong keyCode)
        {
            // Ignores every input except Block, and ignores it entirely while this client is
            // following, so a follower's own Block is never relayed.
            if (input != BlockInput || FollowGlue.IsEnabled())
            {
                return Task.CompletedTask;
            }

            // Only KeyDown and KeyUp map to a state; any other InputState becomes null and is
            // dropped.
            bool? down = state == InputState.KeyDown ? true
                : state == InputState.KeyUp ? (bool?)false
                : null;
            if (down == null)
            {
                return Task.CompletedTask;
            }

            lock (Sync)
            {
                // Repeated key-down events match the stored state and produce no message, so the
                // leader sends one frame per real change.
                if (down.Value == leaderBlockDown)
                {
                    return Task.CompletedTask;
                }

                AAF.Log.Debug($"HeldBlock: leader block {(down.Value ? "down" : "up")}");
                leaderBlockDown = down.Value;
                leaderBlockSentAt = DateTime.UtcNow;
                Messenger.Send(MessageKind.HeldBlock, down.Value ? 1UL : 0UL, 0UL, 0UL);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Applies one leader frame to this client's held attack or block.
        /// </summary>
        internal static void OnLeaderFrame(HeldStateMessage msg)
        {
            DateTime now = DateTime.UtcNow;
            bool down = msg.GetValue() != 0;
            // Only down frames are checked for age using the sender's ticks, so a late release is
            // still applied. A down frame older than 1.5 seconds is dropped.
            if (down && now - new DateTime(msg.GetTicks(), DateTimeKind.Utc) > StaleAfter)
            {
                return;
            }

            lock (Sync)
            {
                if (msg.GetKind() == (byte)MessageKind.HeldAttack)
                {
                    // Missing settings count as off; the frame is ignored rather than stopping an
                    // attack already running, which CheckFollowers handles.
                    if (AAF.Settings?.AttackWithLeader != true)
                    {
                        return;
                    }

                    if (down)
                    {
                        // Every down frame refreshes the timestamp that CheckFollowers uses, but
                        // the game is told to start only on the first one.
                        lastAttackFrame = now;
                        if (!followingAttack)
                        {
                            AAF.Log.Debug("HeldAttack: starting with the leader");
                            AAF.Game().StartHeldAttack();
                            followingAttack = true;
                        }
                    }
                    else if (followingAttack)
                    {
                        StopAttack("the leader stopped");
                    }
                }
                else if (msg.GetKind() == (byte)MessageKind.HeldBlock)
                {
                    if (AAF.Settings?.BlockWithLeader != true)
                    {
                        return;
                    }

                    if (down)
                    {
                        lastBlockFrame = now;
                        if (!followingBlock)
                        {
                            AAF.Log.Debug("HeldBlock: blocking with the leader");
                            // Block is pressed by sending the input and released in ReleaseBlock,
                            // so followingBlock is what keeps the press and release paired.
                            AAF.Game().SendInput(BlockInput);
                            followingBlock = true;
                        }
                    }
                    else if (followingBlock)
                    {
                        ReleaseBlock("the leader stopped");
                    }
                }
            }
        }

        /// <summary>
        /// Stops following when following ends, the setting is turned off, or the leader goes quiet.
        /// </summary>
        internal static void CheckFollowers()
        {
            // Reads the follow state before taking the lock; the order of the checks below decides
            // which reason gets logged when several apply.
            DateTime now = DateTime.UtcNow;
            bool glueEnabled = FollowGlue.IsEnabled();

            lock (Sync)
            {
                if (followingAttack)
                {
                    if (!glueEnabled)
                    {
                        StopAttack("no longer following");
                    }
                    else if (AAF.Settings?.AttackWithLeader != true)
                    {
                        StopAttack("the setting was turned off");
                    }
                    else if (now - lastAttackFrame > StaleAfter)
                    {
                        StopAttack("the leader went quiet");
                    }
                }

                if (followingBlock)
                {
                    if (!glueEnabled)
                    {
                        ReleaseBlock("no longer following");
                    }
                    else if (AAF.Settings?.BlockWithLeader != true)
                    {
                        ReleaseBlock("the setting was turned off");
                    }
                    else if (now - lastBlockFrame > StaleAfter)
                    {
                        ReleaseBlock("the leader went quiet");
                    }
                }
            }
        }

        /// <summary>
        /// Releases the held attack and block on teardown.
        /// </summary>
        internal static void Shutdown()
        {
            lock (Sync)
            {
                // Each release has its own try block, so a failure to stop the attack still lets
                // Block be released; both are skipped when the game object is gone.
                try
                {
                    if (followingAttack && AAF.Game() != null)
                    {
                        StopAttack("shutting down");
                    }
                }
                catch (Exception e)
                {
                    AAF.Log.Warn($"Could not stop the held attack during teardown: {e.Message}");
                }

                try
                {
                    if (followingBlock && AAF.Game() != null)
                    {
                        ReleaseBlock("shutting down");
                    }
                }
                catch (Exception e)
                {
                    AAF.Log.Warn($"Could not release Block during teardown: {e.Message}");
                }
            }
        }

        private static void StopAttack(string reason)
        {
            AAF.Log.Debug($"HeldAttack: stopping ({reason})");
            // The flag is cleared before the game call, so if that call throws, this client is
            // still marked as not attacking.
            followingAttack = false;
            AAF.Game().StopHeldAttack();
        }

        private static void ReleaseBlock(string reason)
        {
            AAF.Log.Debug($"HeldBlock: releasing ({reason})");
            followingBlock = false;
            AAF.Game().ReleaseInput(BlockInput);
        }

        // Reads the autonomy byte of the current character.
        private static void PollAutonomy(IDdoGameDataProvider d)
        {
            // Blocks the calling frame until the character and its refreshed property arrive; a
            // null character leaves the previous autonomy value unchanged.
            var character = d.GetCurrentCharacterAsync().GetAwaiter().GetResult();
            if (character == null)
            {
                return;
            }

            character.UpdateProperties([AutonomyProperty]).GetAwaiter().GetResult();
            byte? auto = character.InstanceProperties?.GetBytePropertyValue(AutonomyProperty);
            // Autonomous only when the byte reads exactly 0; a missing property (null) sets it to
            // false.
            SetAutonomous(auto == 0);
        }
    }

    public class HotKeyBinding
    {
        private AutoFollow.Keys key;
        private bool alt;
        private bool ctrl;
        private bool shift;

        [DllImport("user32.dll", EntryPoint = "GetKeyState", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        private static extern short GetKeyState(int keyCode);

        /// <summary>
        /// Short JSON names k, a, c and s keep the serialized binding compact; renaming them would
        /// break stored bindings.
        /// </summary>
        [JsonProperty("k")]
        public AutoFollow.Keys Key
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
            }
        }

        [JsonProperty("a")]
        public bool Alt
        {
            get
            {
                return alt;
            }
            set
            {
                alt = value;
            }
        }

        [JsonProperty("c")]
        public bool Ctrl
        {
            get
            {
                return ctrl;
            }
            set
            {
                ctrl = value;
            }
        }

        [JsonProperty("s")]
        public bool Shift
        {
            get
            {
                return shift;
            }
            set
            {
                shift = value;
            }
        }

        /// <summary>
        /// Prefixes are added Shift first and Alt last, so Alt + Ctrl + Shift + F reads "Alt + Ctrl
        /// + Shft + F".
        /// </summary>
        public override string ToString()
        {
            string key = Key.ToString();
            if (Shift)
            {
                key = "Shft + " + key;
            }

            if (Ctrl)
            {
                key = "Ctrl + " + key;
            }

            if (Alt)
            {
                key = "Alt + " + key;
            }

            return key;
        }

        internal bool Matches(HotKeyEventArgs args)
        {
            // Requires an exact modifier match, so a binding without Shift does not fire when
            // Shift is also held.
            return args.Control == Ctrl && args.Alt == Alt && args.Shift == Shift && args.Key == (int)this.Key;
        }
    }

    /// <summary>
    /// Immutable pair of locations fixed at construction; either may be null since the constructor
    /// does not check.
    /// </summary>
    class CommandLocations
    {
        private readonly ILocation command;
        private readonly ILocation button;

        internal CommandLocations(ILocation command, ILocation button)
        {
            this.command = command;
            this.button = button;
        }

        public ILocation GetCommand()
        {
            return command;
        }

        public ILocation GetButton()
        {
            return button;
        }
    }

    /// <summary>
    /// Result of GetMovement: the key combination to hold and the heading to face while holding it.
    /// </summary>
    class Movement
    {
        private MoveKeys keys;
        private double heading;

        public MoveKeys GetKeys()
        {
            return keys;
        }

        public void SetKeys(MoveKeys value)
        {
            keys = value;
        }

        public double GetHeading()
        {
            return heading;
        }

        public void SetHeading(double value)
        {
            heading = value;
        }
    }
}

/*
 * The command bus between the clients on one computer. A leader writes commands for its followers
 * (to all of them, or to one by id) and its held attack/block state into two shared message buses,
 * "AAF.Commands" and "AAF.HeldState". Every client also reads both buses; CommandReceiver.Poll,
 * run each frame, keeps only what its own leader sent (and FollowMe from another client's leader)
 * and dispatches commands to GameActions, the follow session and HeldInputSync.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using CalroZo.Sdk.Mmf;

namespace AutoFollow
{
    /// <summary>Commands a leader sends; 13 and 14 are the two teleport items of GameActions.</summary>
    public enum FollowerCommand : uint
    {
        None = 0,
        Select = 1,
        UseObject = 2,
        DialogUsage = 3,
        Mount = 4,
        Recall = 5,
        ClosePortal = 6,
        EnterPortal = 7,
        ScriptEffect = 8,
        PassAllItems = 9,
        PassOneItem = 10,
        LootAll = 11,
        AllStop = 12,
        D12Teleport = 13,
        EveningstarTeleport = 14,
        DimensionDoor = 15,
        UseLeaderSelection = 16,
        XpackTeleport = 17,
        UseShortcut = 18,
        StopFollowing = 19,
        Pause = 20,
        Resume = 21,
        FollowMe = 22,
        AutoAttack = 23
    }

    internal enum MessageKind : byte
    {
        HeldAttack = 1,
        HeldBlock = 2
    }

    /// <summary>A held attack/block state from a leader: Value 1 is down, 0 is up; Ticks is the send time (UTC).</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct HeldStateMessage
    {
        public ulong Sender;
        public long Ticks;
        public ulong Value;
        public byte Kind;

        public readonly ulong GetValue() => Value;
        public readonly long GetTicks() => Ticks;
        public readonly byte GetKind() => Kind;
    }

    internal static class Messenger
    {
        private static MessageBusMmf<HeldStateMessage> writer;
        private static MessageBusMmf<HeldStateMessage> reader;

        internal static void Open()
        {
            writer ??= new MessageBusMmf<HeldStateMessage>("AAF.HeldState", 64, true);
            reader ??= new MessageBusMmf<HeldStateMessage>("AAF.HeldState", 64, false);
        }

        internal static void Close()
        {
            writer?.Dispose();
            reader?.Dispose();
            writer = null;
            reader = null;
        }

        public static void Send(MessageKind kind, ulong value, ulong unused1, ulong unused2)
        {
            writer?.Write(new HeldStateMessage
            {
                Sender = AAF.Game()?.GetCurrentCharacterId() ?? 0,
                Ticks = DateTime.UtcNow.Ticks,
                Value = value,
                Kind = (byte)kind
            });
        }

        internal static HeldStateMessage? Next() => reader?.GetNextMessage();
    }

    internal static class FollowerBroadcast
    {
        private static MessageBusMmf<CommandMessage> writer;
        private static MessageBusMmf<CommandMessage> reader;

        internal static void Open()
        {
            writer ??= new MessageBusMmf<CommandMessage>("AAF.Commands", 64, true);
            reader ??= new MessageBusMmf<CommandMessage>("AAF.Commands", 64, false);
        }

        internal static void Close()
        {
            writer?.Dispose();
            reader?.Dispose();
            writer = null;
            reader = null;
        }

        /// <summary>Sends to every follower of this character.</summary>
        public static void Send(FollowerCommand command, ulong arg1, ulong arg2, ulong arg3) => SendTo(0, command, arg1, arg2, arg3);

        /// <summary>Sends to one follower; a follower id of 0 addresses all of them.</summary>
        public static void SendTo(ulong followerId, FollowerCommand command, ulong arg1, ulong arg2, ulong arg3)
        {
            var sender = AAF.Game()?.GetCurrentCharacterId() ?? 0;
            if (writer == null || sender == 0)
                return;
            AAF.Log.Debug($"Sending {command} (0x{arg1:X}, 0x{arg2:X}, 0x{arg3:X}) to {(followerId == 0 ? "all followers" : $"0x{followerId:X16}")}");
            writer.Write(new CommandMessage(sender, followerId, command, arg1, arg2, arg3));
        }

        internal static CommandMessage? Next() => reader?.GetNextMessage();
    }

    /// <summary>Runs on the follower: takes the leader's messages off both buses and acts on them.</summary>
    internal static class CommandReceiver
    {
        public static void Poll()
        {
            var game = AAF.Game();
            ulong me = game?.GetCurrentCharacterId() ?? 0;
            while (FollowerBroadcast.Next() is { } command)
            {
                // FollowMe comes from a leader this client may not follow yet (not from itself).
                bool fromLeader = command.Sender() == Following.TargetId() || command.Command() == FollowerCommand.FollowMe && command.Sender() != me;
                if (me == 0 || !fromLeader || command.Sender() == 0)
                    continue;
                if (command.Target() != 0 && command.Target() != me)
                    continue;
                try
                {
                    Dispatch(command);
                }
                catch (Exception ex)
                {
                    AAF.Log.Error($"Follower command {command.Command()} failed: {ex}");
                }
            }
            while (Messenger.Next() is { } held)
            {
                if (me != 0 && held.Sender != 0 && held.Sender == Following.TargetId())
                    HeldInputSync.OnLeaderFrame(held);
            }
        }

        /// <summary>
        /// Carries out one command. Commands that move or turn the character are skipped while it
        /// is held; the follower's own settings decide the optional ones.
        /// </summary>
        internal static void Dispatch(CommandMessage command)
        {
            var settings = AAF.Settings;
            var session = Following.Session();
            AAF.Log.Info($"Received {command.Command()} (0x{command.Arg1():X}, 0x{command.Arg2():X}) from the leader");
            switch (command.Command())
            {
                case FollowerCommand.Select:
                    if (settings?.MimicTargeting != false && !Following.Controller().IsHeld())
                        GameActions.SelectObject(command);
                    break;
                case FollowerCommand.UseObject:
                    if (settings?.MimicUsage != false)
                        Run(GameActions.UseLeaderObject(command));
                    break;
                case FollowerCommand.UseLeaderSelection:
                    GameActions.SelectObject(command);
                    Run(GameActions.UseSelectedObject(command));
                    break;
                case FollowerCommand.DialogUsage:
                    if (settings?.QuestAdvancement == true)
                        Run(GameActions.PerformDialogUsage(command));
                    break;
                case FollowerCommand.Mount:
                    if (settings?.MountWithTarget == true)
                        GameActions.MountUp();
                    break;
                case FollowerCommand.Recall:
                    if (settings?.RecallWithLeader != false)
                        Run(GameActions.Recall());
                    break;
                case FollowerCommand.ClosePortal:
                    GameActions.ClosePortal();
                    break;
                case FollowerCommand.EnterPortal:
                    if (settings?.QuestEntering == true)
                        Run(GameActions.EnterPortal());
                    break;
                case FollowerCommand.ScriptEffect:
                    if (settings?.JumpWithTarget == true)
                        GameActions.Jump();
                    break;
                case FollowerCommand.PassAllItems:
                    Run(GameActions.PassReservedLootToLeader());
                    break;
                case FollowerCommand.PassOneItem:
                    Run(GameActions.PassRequestedItem(command));
                    break;
                case FollowerCommand.LootAll:
                    Run(GameActions.ClickPanelButtonAndConfirm());
                    break;
                case FollowerCommand.AllStop:
                    session.Pause();
                    Following.StopMoving();
                    break;
                case FollowerCommand.StopFollowing:
                    session.Stop();
                    Following.StopMoving();
                    break;
                case FollowerCommand.Pause:
                    session.Pause();
                    Following.StopMoving();
                    break;
                case FollowerCommand.Resume:
                    session.Resume();
                    break;
                case FollowerCommand.FollowMe:
                    Following.Follow(command.Sender());
                    break;
                case FollowerCommand.D12Teleport:
                    if (settings?.MimicTeleporting == true)
                        Run(GameActions.UseD12Teleport());
                    break;
                case FollowerCommand.EveningstarTeleport:
                    if (settings?.MimicTeleporting == true)
                        Run(GameActions.UseEveningstarTeleport());
                    break;
                case FollowerCommand.XpackTeleport:
                    if (settings?.MimicTeleporting == true)
                        GameActions.UseXpackHotbarItem(command);
                    break;
                case FollowerCommand.DimensionDoor:
                    if (settings?.DimensionDoorOnCommand != false)
                        Run(GameActions.UseDimensionDoor());
                    break;
                case FollowerCommand.UseShortcut:
                    GameActions.UseHotbarSlot(command);
                    break;
                case FollowerCommand.AutoAttack:
                    Run(GameActions.SetAutoAttack(command));
                    break;
            }
        }

        private static void Run(Task task)
        {
            task.ContinueWith(t => AAF.Log.Error($"Follower command failed: {t.Exception?.GetBaseException()}"), TaskContinuationOptions.OnlyOnFaulted);
        }
    }

    /// <summary>
    /// One command on the bus: who sent it, which follower it is for (Target(), 0 for all) and its
    /// arguments (Arg1(), Arg2(), then the third).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal readonly struct CommandMessage
    {
        private readonly ulong sender;
        private readonly ulong target;
        private readonly AutoFollow.FollowerCommand command;
        private readonly ulong arg1;
        private readonly ulong arg2;
        private readonly ulong arg3;

        public CommandMessage(ulong sender, ulong target, AutoFollow.FollowerCommand command, ulong arg1, ulong arg2, ulong arg3)
        {
            this.sender = sender;
            this.target = target;
            this.command = command;
            this.arg1 = arg1;
            this.arg2 = arg2;
            this.arg3 = arg3;
        }

        public ulong Sender() => sender;
        public ulong Target() => target;
        public AutoFollow.FollowerCommand Command() => command;
        public ulong Arg1() => arg1;
        public ulong Arg2() => arg2;
        public ulong Arg3() => arg3;
    }
}

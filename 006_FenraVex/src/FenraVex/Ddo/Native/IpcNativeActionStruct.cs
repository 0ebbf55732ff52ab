/*
 * The player action the host queues and the native bridge takes with GetCommand: one fixed-layout
 * struct, copied to unmanaged memory per action. The queue code names its fields by their short
 * names (줅 the action, dgs the first id or pointer, dgu the item or target, dgt the input action,
 * 죗 the release flag, 죮 the action did or currency, 죭 the slot, index, team, amount or version,
 * 죛 the move option or owner, 죁 the container); the
 * providers use the readable names Action and Payload (= dgs) of the same struct.
 */
global using IpcNativeActionStruct = global::죛.줗;

using System.Runtime.InteropServices;

namespace FenraVex.Ddo
{
    /// <summary>What the native bridge is asked to do with an <see cref="IpcNativeActionStruct"/>.</summary>
    internal enum IpcAction : uint
    {
        None,
        Command,
        Select,
        Use,
        InvokeAction,
        InvokeSlot,
        StartHeldAttack,
        StopHeldAttack,
        DailyDice,
        DialogOption,
        LootReassign,
        QuestRecall,
        FriendUpdate,
        FriendRemove,
        PartyAccept,
        PartyDecline,
        PartyLeave,
        PartyDismiss,
        PartyPromote,
        PartyConvertToRaid,
        PartyConvertToParty,
        PartySetTeam,
        // The trade actions sit at 24 to 30, the range the game side's trade check (TradeActionBuilder.cs) reads them in.
        TradeOpen = 24,
        TradeOffer,
        TradeRevoke,
        TradeSetCurrency,
        TradeAccept,
        TradeUnaccept,
        TradeClose,
        MoveItem,
        ContainItem,
        UnContainItem,
        GatherBag,
        SetBagAutoGather,
        SetItemSecured,
        SetItemMarkedToSell,
    }
}

namespace FenraVex.Ddo.Native
{
    /// <summary>Header of a friend request's payload buffer; the two UTF-16 strings follow it, each null-terminated.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct IpcFriendNativeActionStruct
    {
        public int FirstLength;
        public int SecondLength;
    }

    /// <summary>The two names a friend request carries: the friend, then the note (empty when none).</summary>
    internal readonly struct NamePayload
    {
        public NamePayload(string first, string second)
        {
            First = first;
            Second = second;
        }

        public string First { get; }

        public string Second { get; }
    }
}

namespace 죛
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct 줗
    {
        public FenraVex.Ddo.IpcAction 줅;
        public uint 죗;
        public uint 죮;
        public uint 죭;
        public uint 죛;
        public uint 죁;
        public uint dgt;
        public ulong dgs;
        public ulong dgu;

        public FenraVex.Ddo.IpcAction Action
        {
            readonly get => 줅;
            set => 줅 = value;
        }

        public ulong Payload
        {
            readonly get => dgs;
            set => dgs = value;
        }
    }
}

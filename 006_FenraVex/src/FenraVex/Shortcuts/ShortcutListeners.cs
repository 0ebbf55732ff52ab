/*
 * The listener contracts that HotbarInputHandler and SocialEventsListener implement, and the UI
 * element record the hotbar handler is handed. ISocialListener lists what the trackers call;
 * IInputsListener what the client's mouse path (줅.죓) calls. UiElementChange holds only the
 * fields the handler reads (the native record's layout is in no file).
 */
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Windows;

namespace FenraVex.Shortcuts
{
    /// <summary>Receives low-level mouse updates and clicks on game UI elements.</summary>
    internal interface IInputsListener
    {
        /// <summary>Whether the listener takes every low-level update, wherever the pointer is.</summary>
        bool InputsIsGlobal { get; }

        void InputsUpdated(MSLLHOOKSTRUCT_INPROC inputs);

        /// <summary>A mouse message over a UI element, the point relative to the element.</summary>
        void InputsUpdated(ref UiElementChange control, uint mouseCode, POINT mouseLocation);
    }

    /// <summary>
    /// Receives the party, friend and guild trackers' notifications (DdoGroupSnapshots.cs,
    /// RectangleScanner.cs); SocialEventsListener is the listener they use.
    /// </summary>
    internal interface ISocialListener
    {
        void OnPartyInviteResult(string name, PartyInviteResult result);
        void OnPartyMemberJoined(ulong id, string name);
        void OnPartyMemberLeft(ulong id, string name);
        void OnPartyMemberOnlineChanged(ulong id, bool online);
        void OnPartyLeaderChanged(ulong id);
        void OnPartyTypeChanged(PartyType type);
        void OnRaidTeamChanged(ulong id, RaidTeam team);
        void OnPartyDisbanded();
        void OnGuildMemberUpdated(IDdoGuildMember member);
        void OnGuildRosterChanged(IDdoGuildMember member, GuildRosterChange change);
        void OnGuildRosterCleared();
        void OnFriendAdded(ulong id, string name);
        void OnFriendRemoved(ulong id);
        void OnFriendsCleared();
        void OnFriendOnline(ulong id, string name);
        void OnGuildLevelChanged(int level);
        void OnFriendOffline(ulong id);
        void OnPlayerLeft(ulong id);
    }

    /// <summary>A game UI element under the pointer: its asset id and its rectangle.</summary>
    internal struct UiElementChange
    {
        public uint nAssetId;
        public int nPositionX;
        public int nPositionY;
        public int nWidth;
        public int nHeight;
    }
}

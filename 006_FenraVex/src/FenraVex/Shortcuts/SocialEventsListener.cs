using FenraVex.Ui;
using CalroZo.Sdk.Ddo;

namespace FenraVex.Shortcuts
{
    // Forwards the game's party and guild notifications to RecentActions.
    internal sealed class SocialEventsListener : ISocialListener
    {
        /// <summary>
        /// Each handler passes its arguments through unchanged; the listener keeps no state of its
        /// own.
        /// </summary>
        public void OnPartyInviteResult(string name, PartyInviteResult result)
        {
            RecentActions.OnPartyInviteResult(name, result);
        }

        public void OnPartyMemberJoined(ulong id, string name)
        {
            RecentActions.OnPartyMemberJoined(id, name);
        }

        public void OnPartyMemberLeft(ulong id, string name)
        {
            RecentActions.OnPartyMemberLeft(id, name);
        }

        public void OnPartyMemberOnlineChanged(ulong id, bool online)
        {
            RecentActions.OnPartyMemberOnlineChanged(id, online);
        }

        public void OnPartyLeaderChanged(ulong id)
        {
            RecentActions.OnPartyLeaderChanged(id);
        }

        public void OnPartyTypeChanged(PartyType type)
        {
            RecentActions.OnPartyTypeChanged(type);
        }

        public void OnRaidTeamChanged(ulong id, RaidTeam team)
        {
            RecentActions.OnRaidTeamChanged(id, team);
        }

        public void OnPartyDisbanded()
        {
            RecentActions.OnPartyDisbanded();
        }

        public void OnGuildMemberUpdated(IDdoGuildMember member)
        {
            RecentActions.OnGuildMemberUpdated(member);
        }

        public void OnGuildRosterChanged(IDdoGuildMember member, GuildRosterChange change)
        {
            RecentActions.OnGuildRosterChanged(member, change);
        }

        public void OnGuildRosterCleared()
        {
            RecentActions.OnGuildRosterCleared();
        }

        public void OnFriendAdded(ulong id, string name)
        {
            RecentActions.OnFriendAdded(id, name);
        }

        public void OnFriendRemoved(ulong id)
        {
            RecentActions.OnFriendRemoved(id);
        }

        public void OnFriendsCleared()
        {
            RecentActions.OnFriendsCleared();
        }

        public void OnFriendOnline(ulong id, string name)
        {
            RecentActions.OnFriendOnline(id, name);
        }

        public void OnGuildLevelChanged(int level)
        {
            RecentActions.OnGuildLevelChanged(level);
        }

        public void OnFriendOffline(ulong id)
        {
            RecentActions.OnFriendOffline(id);
        }

        /// <summary>
        /// Like the others, only forwards; any filtering or deduplication belongs in RecentActions.
        /// </summary>
        public void OnPlayerLeft(ulong id)
        {
            RecentActions.OnPlayerLeft(id);
        }
    }
}

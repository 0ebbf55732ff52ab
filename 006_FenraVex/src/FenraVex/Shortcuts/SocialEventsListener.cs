/*
 * Receives the game's social callbacks (party invites and membership, leadership, party type, raid
 * teams, guild roster and level, friends and players leaving) and passes each one straight to a
 * static member of the event hub with its arguments unchanged. No state is kept and nothing is
 * filtered or reordered, so each callback is independent of the others.
 */
using FenraVex.Ui;
using CalroZo.Sdk.Ddo;

namespace FenraVex.Shortcuts
{
    // Forwards the game's party and guild notifications to the event hub 줅.EventHub (RecentActions).
    internal sealed class SocialEventsListener : ISocialListener
    {
        public void OnPartyInviteResult(string name, PartyInviteResult result)
        {
            // 줅 is overloaded across this class (name and result, id and bool, party type, id and
            // raid team, guild member, member and change), so C# picks the hub member from the
            // argument types alone; changing a parameter type here can silently route the call to
            // a different overload.
            global::줅.EventHub.줅(name, result);
        }

        public void OnPartyMemberJoined(ulong id, string name)
        {
            // OnGuildLevelChanged also calls 죗, with a single int, so the two-argument form here
            // is what separates a party join from a guild level change.
            global::줅.EventHub.죗(id, name);
        }

        public void OnPartyMemberLeft(ulong id, string name)
        {
            global::줅.EventHub.죮(id, name);
        }

        public void OnPartyMemberOnlineChanged(ulong id, bool online)
        {
            global::줅.EventHub.줅(id, online);
        }

        public void OnPartyLeaderChanged(ulong id)
        {
            global::줅.EventHub.줐(id);
        }

        public void OnPartyTypeChanged(PartyType type)
        {
            global::줅.EventHub.줅(type);
        }

        public void OnRaidTeamChanged(ulong id, RaidTeam team)
        {
            global::줅.EventHub.줅(id, team);
        }

        public void OnPartyDisbanded()
        {
            global::줅.EventHub.죁();
        }

        public void OnGuildMemberUpdated(IDdoGuildMember member)
        {
            global::줅.EventHub.줅(member);
        }

        public void OnGuildRosterChanged(IDdoGuildMember member, GuildRosterChange change)
        {
            global::줅.EventHub.줅(member, change);
        }

        public void OnGuildRosterCleared()
        {
            global::줅.EventHub.줐();
        }

        public void OnFriendAdded(ulong id, string name)
        {
            global::줅.EventHub.죛(id, name);
        }

        public void OnFriendRemoved(ulong id)
        {
            // 좷 with one id handles a single removal; OnFriendsCleared calls the parameterless
            // overload of the same name.
            global::줅.EventHub.좷(id);
        }

        public void OnFriendsCleared()
        {
            global::줅.EventHub.좷();
        }

        public void OnFriendOnline(ulong id, string name)
        {
            global::줅.EventHub.죭(id, name);
        }

        public void OnGuildLevelChanged(int level)
        {
            global::줅.EventHub.죗(level);
        }

        public void OnFriendOffline(ulong id)
        {
            global::줅.EventHub.좿(id);
        }

        /// <summary>
        /// Like the others, only forwards; any filtering or deduplication belongs in the event hub.
        /// </summary>
        public void OnPlayerLeft(ulong id)
        {
            global::줅.EventHub.죌(id);
        }
    }
}

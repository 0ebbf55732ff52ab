/*
 * What the party, friend, guild and invite trackers (DdoGroupSnapshots.cs) and the objective target
 * session (RectangleScanner.cs) tell when their state changes, and the listener Services uses when
 * none is given: it raises the matching plugin events through the event hub 줅.좼.
 */
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;

namespace 죮
{
    internal interface 죈
    {
        /// <summary>A party member joined (id, name).</summary>
        void 줅(ulong id, string name);

        /// <summary>A party member left (id, name).</summary>
        void 죗(ulong id, string name);

        void 줅(ulong leaderId);

        void 줅(PartyType type);

        /// <summary>The party was disbanded.</summary>
        void 줅();

        void 줅(ulong id, bool online);

        void 줅(ulong id, RaidTeam team);

        /// <summary>The friend list was loaded.</summary>
        void 죮();

        /// <summary>A friend was added or its note changed.</summary>
        void 죮(ulong id, string name);

        /// <summary>A friend was removed.</summary>
        void 죗(ulong id);

        /// <summary>The guild roster was loaded.</summary>
        void 죗();

        void 줅(IDdoGuildMember member, GuildRosterChange change);

        /// <summary>A guild member's online state or last logout changed.</summary>
        void 줅(IDdoGuildMember member);

        void 줅(string name, PartyInviteResult result);

        /// <summary>An objective target was set (id, title).</summary>
        void 죛(ulong id, string name);

        /// <summary>The objective target ended.</summary>
        void 죛(ulong id);

        /// <summary>The target's stage or compass rectangles changed.</summary>
        void 줅(int stage);

        /// <summary>The target's stage was completed.</summary>
        void 죮(ulong id);
    }
}

namespace 줐
{
    /// <summary>
    /// Raises the trackers' changes as the plugins' party, friend and guild events. The objective
    /// target has no plugin event, so its calls end here.
    /// </summary>
    internal sealed class 줆 : global::죮.죈
    {
        public void 줅(ulong id, string name) => global::줅.좼.죗(id, name);

        public void 죗(ulong id, string name) => global::줅.좼.죮(id, name);

        public void 줅(ulong leaderId) => global::줅.좼.줐(leaderId);

        public void 줅(PartyType type) => global::줅.좼.줅(type);

        public void 줅() => global::줅.좼.죁();

        public void 줅(ulong id, bool online) => global::줅.좼.줅(id, online);

        public void 줅(ulong id, RaidTeam team) => global::줅.좼.줅(id, team);

        public void 죮() => global::줅.좼.좷();

        public void 죮(ulong id, string name) => global::줅.좼.죛(id, name);

        public void 죗(ulong id) => global::줅.좼.좷(id);

        public void 죗() => global::줅.좼.줐();

        public void 줅(IDdoGuildMember member, GuildRosterChange change) => global::줅.좼.줅(member, change);

        public void 줅(IDdoGuildMember member) => global::줅.좼.줅(member);

        public void 줅(string name, PartyInviteResult result) => global::줅.좼.줅(name, result);

        public void 죛(ulong id, string name)
        {
        }

        public void 죛(ulong id)
        {
        }

        public void 줅(int stage)
        {
        }

        public void 죮(ulong id)
        {
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using FenraVex;
using 죁;

namespace 줅
{
    /// <summary>The kind of plugin event a registrar raises; every invocation it creates carries it.</summary>
    internal enum PluginEventKind
    {
        줅, 죗, 죮, 죛, 죭, 죁, 줐, 좷, 좿, 죌, 죑, 죵, 죅, 죰, 죟, 줈, 죥, 죨, 죲, 좯, 좠, 죀, 좙, 죞, 죣, 죺, 죂, 좵, 죒, 줖,
        좦, UiEvent, 좨, 줏, 좼, 준, 줉, 죽, 죐, 줁, 죔, 줆, 좛, 좪, 죉, 좲, 죻, 줂, 좚, 줕, 줘, 죸, 줓, 죬, 죋, 죓, 좮, 좫, 좝,
        좬, 죈, 줄, 줋, 죪, 좩, 죜, 좺,
        PartyInvitation, PartyInviteResult, PartyMemberJoined, PartyMemberLeft, PartyMemberConnection, PartyLeaderChanged, PartyTypeChanged, PartyRaidTeamChanged, PartyDisbanded,
        GuildRosterLoaded, GuildRosterChanged, GuildMemberOnline,
        FriendsLoaded, FriendNoteChanged, FriendRemoved
    }

    /// <summary>One queued run of one plugin handler.</summary>
    internal interface IEventInvocation
    {
        /// <summary>Starts the handler; its task, or null when there is nothing to run.</summary>
        Task 죭();

        /// <summary>Hands the job the id of its running task.</summary>
        void 줅(int a);
    }

    /// <summary>The key a plugin is known by in the host's tables: its manifest id (PluginExtensions.GetPluginId).</summary>
    internal static class PluginKey
    {
        public static Guid 줅(IPlugin plugin) => plugin.GetPluginId();
    }

    /// <summary>Registrar of an event without arguments.</summary>
    internal class EventRegistrar : IEventRegistrar
    {
        private readonly IPlugin plugin;
        private readonly PluginEventKind kind;
        private readonly List<Func<Task>> handlers = new();

        public EventRegistrar(IPlugin in_plugin, PluginEventKind in_kind)
        {
            plugin = in_plugin;
            kind = in_kind;
        }

        public PluginEventKind Kind() => kind;

        public void AddHandler(Func<Task> in_handler) => handlers.Add(in_handler);

        public List<IEventInvocation> CreateInvocations() =>
            handlers.Select(handler => (IEventInvocation)new EventInvocation(plugin.GetPluginId().ToString(), kind, handler)).ToList();

        /// <summary>The form the event hub calls.</summary>
        public List<IEventInvocation> 죗() => CreateInvocations();
    }

    /// <summary>Registrar of an event with one argument.</summary>
    internal class EventRegistrar<NameType1> : IEventRegistrar<NameType1>
    {
        private readonly IPlugin plugin;
        private readonly PluginEventKind kind;
        private readonly List<Func<NameType1, Task>> handlers = new();

        public EventRegistrar(IPlugin in_plugin, PluginEventKind in_kind)
        {
            plugin = in_plugin;
            kind = in_kind;
        }

        public PluginEventKind Kind() => kind;

        public void AddHandler(Func<NameType1, Task> in_handler) => handlers.Add(in_handler);

        public List<IEventInvocation> CreateInvocations(NameType1 in_param1) =>
            handlers.Select(handler => (IEventInvocation)new EventInvocation<NameType1>(plugin.GetPluginId().ToString(), kind, in_param1, handler)).ToList();

        /// <summary>The form the event hub calls.</summary>
        public List<IEventInvocation> 줅(NameType1 in_param1) => CreateInvocations(in_param1);
    }

    /// <summary>
    /// A keyed registrar that hands each key to an outside table, on behalf of its plugin: the plugin's chat
    /// commands, whose keys are the command tokens.
    /// </summary>
    internal class KeyedEventRegistrar<TKey, TValue> : IKeyedEventRegistrar<TKey, TValue>
    {
        private readonly IPlugin plugin;
        private readonly Func<Guid, TKey, Func<TValue, Task>, bool> add;
        private readonly Action<Guid, TKey> remove;

        public KeyedEventRegistrar(IPlugin in_plugin, Func<Guid, TKey, Func<TValue, Task>, bool> in_add, Action<Guid, TKey> in_remove)
        {
            plugin = in_plugin;
            add = in_add;
            remove = in_remove;
        }

        public bool AddHandler(TKey key, Func<TValue, Task> callback) => add(plugin.GetPluginId(), key, callback);

        public void RemoveHandler(TKey key) => remove(plugin.GetPluginId(), key);
    }

    internal sealed class PartyEventProvider : IPartyEventProvider
    {
        private readonly EventRegistrar<ulong, string> invitation, memberJoined, memberLeft;
        private readonly EventRegistrar<string, PartyInviteResult> inviteResult;
        private readonly EventRegistrar<ulong, bool> memberConnection;
        private readonly EventRegistrar<ulong> leaderChanged;
        private readonly EventRegistrar<PartyType> typeChanged;
        private readonly EventRegistrar<ulong, RaidTeam> raidTeamChanged;
        private readonly EventRegistrar disbanded;

        public PartyEventProvider(IPlugin in_plugin)
        {
            invitation = new EventRegistrar<ulong, string>(in_plugin, PluginEventKind.PartyInvitation);
            inviteResult = new EventRegistrar<string, PartyInviteResult>(in_plugin, PluginEventKind.PartyInviteResult);
            memberJoined = new EventRegistrar<ulong, string>(in_plugin, PluginEventKind.PartyMemberJoined);
            memberLeft = new EventRegistrar<ulong, string>(in_plugin, PluginEventKind.PartyMemberLeft);
            memberConnection = new EventRegistrar<ulong, bool>(in_plugin, PluginEventKind.PartyMemberConnection);
            leaderChanged = new EventRegistrar<ulong>(in_plugin, PluginEventKind.PartyLeaderChanged);
            typeChanged = new EventRegistrar<PartyType>(in_plugin, PluginEventKind.PartyTypeChanged);
            raidTeamChanged = new EventRegistrar<ulong, RaidTeam>(in_plugin, PluginEventKind.PartyRaidTeamChanged);
            disbanded = new EventRegistrar(in_plugin, PluginEventKind.PartyDisbanded);
        }

        // The registrars under the names the event hub calls.
        public EventRegistrar<ulong, string> 줅() => invitation;
        public EventRegistrar<string, PartyInviteResult> 죮() => inviteResult;
        public EventRegistrar<ulong, string> 죭() => memberJoined;
        public EventRegistrar<ulong, string> 줐() => memberLeft;
        public EventRegistrar<ulong, bool> 좿() => memberConnection;
        public EventRegistrar<ulong> 죑() => leaderChanged;
        public EventRegistrar<PartyType> 죅() => typeChanged;
        public EventRegistrar<ulong, RaidTeam> 죰() => raidTeamChanged;
        public EventRegistrar 줈() => disbanded;

        public IEventRegistrar<ulong, string> OnInvitation => invitation;
        public IEventRegistrar<string, PartyInviteResult> OnInviteResult => inviteResult;
        public IEventRegistrar<ulong, string> OnMemberJoined => memberJoined;
        public IEventRegistrar<ulong, string> OnMemberLeft => memberLeft;
        public IEventRegistrar<ulong, bool> OnMemberConnectionChanged => memberConnection;
        public IEventRegistrar<ulong> OnLeaderChanged => leaderChanged;
        public IEventRegistrar<PartyType> OnTypeChanged => typeChanged;
        public IEventRegistrar<ulong, RaidTeam> OnRaidTeamChanged => raidTeamChanged;
        public IEventRegistrar OnDisbanded => disbanded;
    }

    internal sealed class GuildEventProvider : IGuildEventProvider
    {
        private readonly EventRegistrar rosterLoaded;
        private readonly EventRegistrar<IDdoGuildMember, GuildRosterChange> rosterChanged;
        private readonly EventRegistrar<IDdoGuildMember> memberOnline;

        public GuildEventProvider(IPlugin in_plugin)
        {
            rosterLoaded = new EventRegistrar(in_plugin, PluginEventKind.GuildRosterLoaded);
            rosterChanged = new EventRegistrar<IDdoGuildMember, GuildRosterChange>(in_plugin, PluginEventKind.GuildRosterChanged);
            memberOnline = new EventRegistrar<IDdoGuildMember>(in_plugin, PluginEventKind.GuildMemberOnline);
        }

        public EventRegistrar 줅() => rosterLoaded;
        public EventRegistrar<IDdoGuildMember, GuildRosterChange> 죮() => rosterChanged;
        public EventRegistrar<IDdoGuildMember> 죭() => memberOnline;

        public IEventRegistrar OnRosterLoaded => rosterLoaded;
        public IEventRegistrar<IDdoGuildMember, GuildRosterChange> OnRosterChanged => rosterChanged;
        public IEventRegistrar<IDdoGuildMember> OnMemberOnlineChanged => memberOnline;
    }

    internal sealed class FriendsEventProvider : IFriendsEventProvider
    {
        private readonly EventRegistrar loaded;
        private readonly EventRegistrar<ulong, string> noteChanged;
        private readonly EventRegistrar<ulong> removed;

        public FriendsEventProvider(IPlugin in_plugin)
        {
            loaded = new EventRegistrar(in_plugin, PluginEventKind.FriendsLoaded);
            noteChanged = new EventRegistrar<ulong, string>(in_plugin, PluginEventKind.FriendNoteChanged);
            removed = new EventRegistrar<ulong>(in_plugin, PluginEventKind.FriendRemoved);
        }

        public EventRegistrar 줅() => loaded;
        public EventRegistrar<ulong, string> 죮() => noteChanged;
        public EventRegistrar<ulong> 죭() => removed;

        public IEventRegistrar OnLoaded => loaded;
        public IEventRegistrar<ulong, string> OnNoteChanged => noteChanged;
        public IEventRegistrar<ulong> OnRemoved => removed;
    }
}

namespace 죮
{
    /// <summary>The counter every event invocation takes its sequence number from, in creation order.</summary>
    internal static class InvocationSequence
    {
        internal static long zc;
    }
}

namespace 죁
{
    internal class EventInvocation : 줅.IEventInvocation
    {
        private readonly Func<Task> handler;
        private readonly string pluginName;
        private readonly 줅.PluginEventKind kind;
        private readonly long sequence;
        private int priority;

        public EventInvocation(string in_pluginName, 줅.PluginEventKind in_kind, Func<Task> in_handler)
        {
            pluginName = in_pluginName;
            kind = in_kind;
            handler = in_handler;
            sequence = global::죮.InvocationSequence.zc++;
        }

        public string 죮() => pluginName;
        public void 줅(int a) => priority = a;
        public long 줅() => sequence;
        public 줅.PluginEventKind 죛() => kind;

        public async Task 죭()
        {
            if (handler != null)
                await handler().ConfigureAwait(false);
        }
    }

    internal class EventInvocation<NameType1> : 줅.IEventInvocation
    {
        private readonly Func<NameType1, Task> handler;
        private readonly NameType1 param1;
        private readonly string pluginName;
        private readonly 줅.PluginEventKind kind;
        private readonly long sequence;
        private int priority;

        public EventInvocation(string in_pluginName, 줅.PluginEventKind in_kind, NameType1 in_param1, Func<NameType1, Task> in_handler)
        {
            pluginName = in_pluginName;
            kind = in_kind;
            param1 = in_param1;
            handler = in_handler;
            sequence = global::죮.InvocationSequence.zc++;
        }

        public string 죮() => pluginName;
        public void 줅(int a) => priority = a;
        public long 줅() => sequence;
        public 줅.PluginEventKind 죛() => kind;

        public async Task 죭()
        {
            if (handler != null)
                await handler(param1).ConfigureAwait(false);
        }
    }
}

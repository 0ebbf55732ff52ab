/*
 * Tracks a player's party, friend list, guild roster and outgoing party invites from incoming raw
 * messages, keeping each in a dictionary guarded by its own lock and reporting changes through the
 * shared ISocialListener. Each tracker changes its state inside its lock, collects what changed,
 * and raises listener callbacks only after the lock is released. GuildParser turns raw roster data
 * into immutable DdoGuild and DdoGuildMember records, which GuildTracker replaces whole through
 * their With... copy methods. PartyInviteMessageParser maps a message type and string key to a
 * PartyInviteResult, which PartyInviteTracker matches against invites recorded by RegisterOutgoing
 * and times out through ExpireStale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Helpers;

namespace 죮;

/// <summary>
/// Holds the current group as character id to name, plus leader id and group type. The local
/// character id is read fresh on each call so the local player is never reported as joining or
/// leaving, and onFriendRegistered receives the name of each newly joined member.
/// </summary>
internal sealed class PartyTracker(
    FenraVex.Shortcuts.ISocialListener events,
    Func<ulong> getLocalCharacterId,
    Func<ulong, string> getCharacterName,
    Action<string>? onFriendRegistered = null)
{
    /// <summary>
    /// ParseType maps only RaidGroupType to Raid; every other raw value, PartyGroupType included,
    /// becomes Party.
    /// </summary>
    internal const uint RaidGroupType = 4u;
    internal const uint PartyGroupType = 1u;

    /// <summary>
    /// Keys passed to EntityPropertyReader; MemberIdProperty and MemberNameProperty carry the same
    /// values that GuildParser uses for a member's id and name.
    /// </summary>
    private const uint LeaderIdProperty = 156771634u;
    private const uint TypeProperty = 261836917u;
    private const uint MembersProperty = 143264837u;
    private const uint MemberIdProperty = 7561204u;
    private const uint MemberNameProperty = 120997941u;

    private readonly FenraVex.Shortcuts.ISocialListener events = events;
    private readonly Func<ulong> getLocalCharacterId = getLocalCharacterId;
    private readonly Func<ulong, string> getCharacterName = getCharacterName;
    private readonly Action<string>? onFriendRegistered = onFriendRegistered;
    /// <summary>
    /// Guards members, leaderId and type; all reads and writes of those three go through this lock.
    /// </summary>
    private readonly object gate = new();
    /// <summary>
    /// May contain the local character when a snapshot lists it; only the event lists leave it out.
    /// </summary>
    private readonly Dictionary<ulong, string> members = new();
    private ulong leaderId;
    /// <summary>
    /// Undefined means no group is known: the starting value and the value after Disband or Clear.
    /// </summary>
    private PartyType type;

    /// <summary>
    /// False when no group is known or the leader is 0, so a local id of 0 can never make this
    /// true.
    /// </summary>
    public bool IsLocalLeader
    {
        get
        {
            lock (gate)
            {
                return type != PartyType.Undefined && leaderId != 0 && leaderId == getLocalCharacterId();
            }
        }
    }

    public PartyType GroupType
    {
        get
        {
            lock (gate)
            {
                return type;
            }
        }
    }

    /// <summary>
    /// Raid gives 12, Party gives 6, Undefined gives 0.
    /// </summary>
    public int MaxSize
    {
        get
        {
            lock (gate)
            {
                return type == PartyType.Raid ? 12 : type == PartyType.Party ? 6 : 0;
            }
        }
    }

    /// <summary>
    /// Replaces the whole membership with the snapshot and diffs it against the old one. Events
    /// fire in a fixed order: each leaver, then each joiner, then a leader change, then a type
    /// change.
    /// </summary>
    public void ApplySnapshot(global::줅.죕 raw)
    {
        if (raw == null)
            return;

        var joined = new List<KeyValuePair<ulong, string>>();
        var left = new List<KeyValuePair<ulong, string>>();
        ulong newLeaderId;
        bool leaderChanged;
        bool updateNotifications = false;
        PartyType current;

        lock (gate)
        {
            // The copy is taken before Clear so the diff below compares against the membership as
            // it was.
            Dictionary<ulong, string> previous = new(members);
            ulong previousLeader = leaderId;

            members.Clear();

            EntityPropertyReader.TryGetId(raw, LeaderIdProperty, out newLeaderId);
            leaderId = newLeaderId;

            // A snapshot without the type property counts as Party, so after this method the type
            // is never Undefined.
            PartyType newType = EntityPropertyReader.TryGetId(raw, TypeProperty, out ulong rawType)
                ? ParseType((uint)rawType)
                : PartyType.Party;

            // A type change is reported only when a group was already known: Party to Raid raises
            // OnPartyTypeChanged(Raid), while Undefined to Raid is set silently.
            if (type != PartyType.Undefined && type != newType)
                updateNotifications = true;

            type = newType;
            ulong localCharacterId = getLocalCharacterId();
            foreach (global::줅.죕 propertyCollection in EntityPropertyReader.GetChildren(EntityPropertyReader.GetValue(raw, MembersProperty)))
            {
                var member = ReadMember(propertyCollection);
                // Entries without a member id are skipped and do not enter members.
                if (member.Key == 0)
                    continue;

                members[member.Key] = member.Value;
                if (member.Key != localCharacterId && !previous.ContainsKey(member.Key))
                    joined.Add(member);
            }

            // Anyone in the old membership but missing from the new one has left, local character
            // excepted.
            foreach (var previousMember in previous)
            {
                if (previousMember.Key != localCharacterId && !members.ContainsKey(previousMember.Key))
                    left.Add(previousMember);
            }

            // The first leader seen after an unknown one is silent: 0 to 42 raises nothing, 42 to
            // 57 raises OnPartyLeaderChanged(57).
            leaderChanged = previousLeader != 0 && previousLeader != newLeaderId;
            // Captured under the lock so the reported type is the one this snapshot set, even if
            // another call changes it before the event fires.
            current = type;
        }

        // Callbacks run after the lock is released, so listeners never run while gate is held.
        foreach (var member in left)
            events.OnPartyMemberLeft(member.Key, member.Value);

        foreach (var member in joined)
            NotifyMemberJoined(member);
        if (leaderChanged)
            events.OnPartyLeaderChanged(newLeaderId);
        if (updateNotifications)
            events.OnPartyTypeChanged(current);
    }

    /// <summary>
    /// Inserts or refreshes one member and promotes an Undefined group to Party. A join is reported
    /// only when the id was not already present and is not the local character.
    /// </summary>
    public void AddMember(global::줅.죕 raw)
    {
        if (raw == null)
            return;

        var member = ReadMember(raw);
        if (member.Key == 0)
            return;

        bool existed;
        lock (gate)
        {
            existed = members.ContainsKey(member.Key);
            members[member.Key] = member.Value;
            if (type == PartyType.Undefined)
                type = PartyType.Party;
        }

        if (!existed && member.Key != getLocalCharacterId())
            NotifyMemberJoined(member);
    }

    /// <summary>
    /// Unknown ids return without an event; leader and type are left as they are.
    /// </summary>
    public void RemoveMember(ulong characterId)
    {
        string name;
        lock (gate)
        {
            if (!members.TryGetValue(characterId, out name!))
                return;
            members.Remove(characterId);
        }

        events.OnPartyMemberLeft(characterId, name);
    }

    /// <summary>
    /// Collects the non-local members before the reset, then reports each as left and finishes with
    /// a single OnPartyDisbanded.
    /// </summary>
    public void Disband()
    {
        List<KeyValuePair<ulong, string>> removed;
        lock (gate)
        {
            ulong localCharacterId = getLocalCharacterId();
            removed = members.Where(pair => pair.Key != localCharacterId).ToList();
            ResetLocked();
        }

        foreach (var member in removed)
            events.OnPartyMemberLeft(member.Key, member.Value);
        events.OnPartyDisbanded();
    }

    /// <summary>
    /// No event when the leader is unchanged; any other id, including 0, is stored and reported.
    /// </summary>
    public void SetLeader(ulong characterId)
    {
        lock (gate)
        {
            if (characterId == leaderId)
                return;

            leaderId = characterId;
        }

        events.OnPartyLeaderChanged(characterId);
    }

    /// <summary>
    /// Only forwards the offline state; the member stays in members.
    /// </summary>
    public void MarkMemberOffline(ulong playerId)
    {
        events.OnPartyMemberOnlineChanged(playerId, false);
    }

    /// <summary>
    /// Adds or renames the member and reports it online, but never raises a joined event even when
    /// the id was new.
    /// </summary>
    public void MarkMemberOnline(global::줅.죕 raw)
    {
        if (raw == null)
            return;

        var friend = ReadMember(raw);
        if (friend.Key == 0)
            return;

        lock (gate)
        {
            members[friend.Key] = friend.Value;
        }

        events.OnPartyMemberOnlineChanged(friend.Key, true);
    }

    /// <summary>
    /// Never sets Undefined, since ParseType yields Raid or Party. Unlike ApplySnapshot, this
    /// reports the change even when the previous type was Undefined.
    /// </summary>
    public void SetType(uint raw)
    {
        var parsed = ParseType(raw);
        lock (gate)
        {
            if (parsed == type)
                return;
            type = parsed;
        }
        events.OnPartyTypeChanged(parsed);
    }

    /// <summary>
    /// Team values 0 to 2 are cast straight to RaidTeam; larger values and a zero member id are
    /// dropped. Nothing is stored here, only the event is raised.
    /// </summary>
    public void SetRaidTeam(uint team, ulong memberId)
    {
        if (memberId == 0 || team > 2)
            return;

        events.OnRaidTeamChanged(memberId, (RaidTeam)(int)team);
    }

    private static PartyType ParseType(uint raw) => raw == RaidGroupType ? PartyType.Raid : PartyType.Party;

    public void Clear()
    {
        lock (gate)
        {
            ResetLocked();
        }
    }

    /// <summary>
    /// Callers must already hold gate.
    /// </summary>
    private void ResetLocked()
    {
        members.Clear();
        leaderId = 0;
        type = PartyType.Undefined;
    }

    /// <summary>
    /// Called outside the lock by ApplySnapshot and AddMember, once per member that counts as new.
    /// </summary>
    private void NotifyMemberJoined(KeyValuePair<ulong, string> member)
    {
        events.OnPartyMemberJoined(member.Key, member.Value);
        onFriendRegistered?.Invoke(member.Value);
    }

    /// <summary>
    /// When the name property is empty and the id is non-zero, the name comes from
    /// getCharacterName; the returned name can still be null.
    /// </summary>
    private KeyValuePair<ulong, string> ReadMember(global::줅.죕 raw)
    {
        EntityPropertyReader.TryGetId(raw, MemberIdProperty, out ulong id);
        string? name = EntityPropertyReader.GetString(raw, MemberNameProperty);
        if (string.IsNullOrEmpty(name) && id != 0)
            name = getCharacterName(id);
        return new KeyValuePair<ulong, string>(id, name!);
    }
}

/// <summary>
/// Keeps friends as character id to name; only the single-friend methods raise per-friend events.
/// </summary>
internal sealed class FriendTracker(FenraVex.Shortcuts.ISocialListener events)
{
    private readonly FenraVex.Shortcuts.ISocialListener events = events;
    private readonly object gate = new();
    private readonly Dictionary<ulong, string> friends = new();

    /// <summary>
    /// Returns a copy taken under the lock, so callers can enumerate it while the tracker keeps
    /// changing.
    /// </summary>
    public IReadOnlyDictionary<ulong, string> Friends
    {
        get
        {
            lock (gate)
            {
                return new Dictionary<ulong, string>(friends);
            }
        }
    }

    /// <summary>
    /// Messages of any other type are ignored. The list is rebuilt from scratch and announced with
    /// a single OnFriendsCleared, not with per-friend added events.
    /// </summary>
    public void ApplyList(object? message)
    {
        if (message is not global::줅.좰 raw)
            return;

        lock (gate)
        {
            friends.Clear();
            // The two lists are walked in step up to the shorter length: with three ids and two
            // names only the first two pairs are used. A zero element is skipped and a non-string
            // name becomes empty.
            for (int i = 0; i < raw.줅().Count && i < raw.죮().Count; i++)
            {
                if (raw.줅()[i] != 0)
                    friends[raw.줅()[i]] = raw.죮()[i] as string ?? string.Empty;
            }
        }

        events.OnFriendsCleared();
    }

    /// <summary>
    /// A zero id is ignored and a non-string message gives an empty name. An event fires for a new
    /// friend or a renamed one, not when the same name is stored again.
    /// </summary>
    public void SetFriend(object? message, ulong characterId)
    {
        if (characterId == 0)
            return;

        string name = message as string ?? string.Empty;
        lock (gate)
        {
            if (friends.TryGetValue(characterId, out var existingName) && existingName == name)
                return;
            friends[characterId] = name;
        }

        events.OnFriendAdded(characterId, name);
    }

    /// <summary>
    /// Reports removal only when the id was actually present.
    /// </summary>
    public void RemoveFriend(ulong characterId)
    {
        bool removed;
        lock (gate)
        {
            removed = friends.Remove(characterId);
        }

        if (removed)
            events.OnFriendRemoved(characterId);
    }

    /// <summary>
    /// Raises one removed event per friend, unlike Clear, which empties the list silently.
    /// </summary>
    public void RemoveAll()
    {
        List<ulong> removed;
        lock (gate)
        {
            removed = new List<ulong>(friends.Keys);
            friends.Clear();
        }

        foreach (var characterId in removed)
            events.OnFriendRemoved(characterId);
    }

    public void Clear()
    {
        lock (gate)
        {
            friends.Clear();
        }
    }
}

/// <summary>
/// Immutable guild record; WithMemberCount returns a copy so readers holding the old instance never
/// see it change.
/// </summary>
internal sealed class DdoGuild : IDdoGuild
{
    private readonly string name;
    private readonly string messageOfTheDay;
    private readonly int memberCount;

    public DdoGuild(string name, string messageOfTheDay, int memberCount)
    {
        this.name = name;
        this.messageOfTheDay = messageOfTheDay;
        this.memberCount = memberCount;
    }

    public string Name => name;
    public string MessageOfTheDay => messageOfTheDay;
    public int MemberCount => memberCount;

    public DdoGuild WithMemberCount(int count)
    {
        return new DdoGuild(Name, MessageOfTheDay, count);
    }
}

/// <summary>
/// Immutable roster entry; WithLastLogout returns a copy with only the logout time replaced.
/// </summary>
internal sealed class DdoGuildMember : IDdoGuildMember
{
    private readonly ulong characterId;
    private readonly string name;
    private readonly string rankName;
    private readonly uint totalLevel;
    private readonly IReadOnlyList<IClassInfo> classes;
    private readonly string race;
    private readonly uint areaId;
    private readonly DateTime? lastLogout;
    private readonly bool isSelf;

    public DdoGuildMember(
        ulong characterId,
        string name,
        string rankName,
        uint totalLevel,
        IReadOnlyList<IClassInfo> classes,
        string race,
        uint areaId,
        DateTime? lastLogout,
        bool isSelf)
    {
        this.characterId = characterId;
        this.name = name;
        this.rankName = rankName;
        this.totalLevel = totalLevel;
        this.classes = classes;
        this.race = race;
        this.areaId = areaId;
        this.lastLogout = lastLogout;
        this.isSelf = isSelf;
    }

    public ulong CharacterId => characterId;
    public string Name => name;
    public string RankName => rankName;
    public uint TotalLevel => totalLevel;
    public IReadOnlyList<IClassInfo> Classes => classes;
    public string Race => race;
    public uint AreaId => areaId;
    /// <summary>
    /// Online exactly when no logout time is known; GuildParser leaves LastLogout null when the
    /// logout seconds are zero.
    /// </summary>
    public bool IsOnline => !LastLogout.HasValue;
    public DateTime? LastLogout => lastLogout;
    public bool IsSelf => isSelf;

    public DdoGuildMember WithLastLogout(DateTime? lastLogout)
    {
        return new DdoGuildMember(CharacterId, Name, RankName, TotalLevel, Classes, Race, AreaId, lastLogout, IsSelf);
    }
}

/// <summary>
/// Pairs a guild with its parsed members; from Parse, Guild.MemberCount equals Members.Count.
/// </summary>
internal sealed class GuildSnapshot
{
    private readonly DdoGuild guild;
    private readonly IReadOnlyList<DdoGuildMember> members;

    public GuildSnapshot(DdoGuild guild, IReadOnlyList<DdoGuildMember> members)
    {
        this.guild = guild;
        this.members = members;
    }

    public DdoGuild Guild => guild;
    public IReadOnlyList<DdoGuildMember> Members => members;
}

internal static class GuildParser
{
    private const uint GuildMembersProperty = 240031137u;
    private const uint GuildMessageOfTheDayProperty = 120997540u;
    private const uint NameProperty = 120997941u;
    private const uint MemberIdProperty = 7561204u;
    private const uint LogoutSecondsProperty = 262998356u;
    private const uint AreaIdProperty = 184089569u;
    private const uint RaceProperty = 121014165u;
    private const uint RankProperty = 109609339u;
    private const uint RankNameProperty = 111034629u;
    private const uint ClassesProperty = 237018079u;
    private const uint ClassLevelProperty = 56806604u;
    private const uint ClassIdProperty = 42814836u;

    /// <summary>
    /// Members without a character id are dropped before counting, so MemberCount counts only the
    /// kept entries. The message of the day is null when the value is missing or not of the
    /// expected type.
    /// </summary>
    public static GuildSnapshot Parse(global::줅.죕 raw, ulong localCharacterId, DateTime now)
    {
        List<DdoGuildMember> members = EntityPropertyReader.GetChildren(EntityPropertyReader.GetValue(raw, GuildMembersProperty))
            .Select(memberRaw => ParseMember(memberRaw, localCharacterId, now))
            .Where(member => member.CharacterId != 0)
            .ToList();

        죶? s = EntityPropertyReader.GetValue(raw, GuildMessageOfTheDayProperty) as 죶;
        return new GuildSnapshot(
            new DdoGuild(EntityPropertyReader.GetString(raw, NameProperty), s?.Text!, members.Count),
            members);
    }

    /// <summary>
    /// Builds one member, marking it IsSelf when its id equals localCharacterId.
    /// </summary>
    public static DdoGuildMember ParseMember(global::줅.죕 raw, ulong localCharacterId, DateTime now)
    {
        EntityPropertyReader.TryGetId(raw, MemberIdProperty, out ulong characterId);
        EntityPropertyReader.TryGetId(raw, LogoutSecondsProperty, out ulong logoutTimeSeconds);
        EntityPropertyReader.TryGetId(raw, AreaIdProperty, out ulong areaId);
        EntityPropertyReader.TryGetId(raw, RaceProperty, out ulong race);

        // The rank name is read from inside the nested rank value, not from the member itself.
        string? rankName = (EntityPropertyReader.GetValue(EntityPropertyReader.GetValue(raw, RankProperty) as global::줅.죕, RankNameProperty) as 죶)?.Text;
        var classes = new List<IClassInfo>();
        uint level = 0;
        foreach (global::줅.죕 classRaw in EntityPropertyReader.GetChildren(EntityPropertyReader.GetValue(raw, ClassesProperty)))
        {
            EntityPropertyReader.TryGetId(classRaw, ClassLevelProperty, out ulong classLevel);
            EntityPropertyReader.TryGetId(classRaw, ClassIdProperty, out ulong classId);
            // Name, abbreviation and icon ids come from the class details lookup and stay null
            // when it has no entry for the id.
            var fallback = global::FenraVex.Decorators.ClassDetailsLookup.GetClassDetails((uint)classId);
            var classInfo = new global::FenraVex.Decorators.ClassInfo();
            classInfo.SetDid((uint)classId);
            classInfo.SetLevels(new uint?((uint)classLevel));
            classInfo.SetName(fallback?.Name);
            classInfo.SetAbbreviation(fallback?.Abbreviation);
            classInfo.SetSmallIconId(fallback?.SmallIconId);
            classInfo.SetIconId(fallback?.IconId);
            classes.Add(classInfo);
            // Total level is the sum of class levels: classes at 10 and 5 give 15.
            level += (uint)classLevel;
        }

        // The value counts seconds back from now: with now at 12:00:00 and 90 the logout is
        // 11:58:30. Zero means online, and only the low 32 bits are used.
        DateTime? lastLogout = (uint)logoutTimeSeconds != 0U
            ? now.AddSeconds(-(double)(uint)logoutTimeSeconds)
            : null;

        return new DdoGuildMember(
            characterId,
            EntityPropertyReader.GetString(raw, NameProperty),
            rankName!,
            level,
            classes.AsReadOnly(),
            RaceName((uint)race)!,
            (uint)areaId,
            lastLogout,
            characterId == localCharacterId);
    }

    /// <summary>
    /// Zero gives null; any other value is named through RaceType and split with
    /// StringUtil.SplitProperName, and a value with no named member keeps its number as text.
    /// </summary>
    private static string? RaceName(uint raw)
    {
        return raw != 0 ? StringUtil.SplitProperName(((RaceType)(int)raw).ToString()) : null;
    }
}

/// <summary>
/// Holds the roster by character id and the current guild record; now is injected so logout times
/// are computed from the caller's clock.
/// </summary>
internal sealed class GuildTracker(
    FenraVex.Shortcuts.ISocialListener events,
    Func<ulong> getLocalCharacterId,
    Func<DateTime> now)
{
    private readonly FenraVex.Shortcuts.ISocialListener events = events;
    private readonly Func<ulong> getLocalCharacterId = getLocalCharacterId;
    private readonly Func<DateTime> now = now;
    private readonly object gate = new();
    private readonly Dictionary<ulong, DdoGuildMember> members = new();
    private DdoGuild? guild;

    /// <summary>
    /// Returns a new list on each call, so callers get a snapshot rather than a live view.
    /// </summary>
    public IReadOnlyList<IDdoGuildMember> Members
    {
        get
        {
            lock (gate)
            {
                return members.Values.Cast<IDdoGuildMember>().ToList();
            }
        }
    }

    public IDdoGuild? Guild
    {
        get
        {
            lock (gate)
            {
                return guild;
            }
        }
    }

    /// <summary>
    /// Parsing runs outside the lock; the roster and guild are then swapped wholesale and announced
    /// only with OnGuildRosterCleared, without per-member events.
    /// </summary>
    public void ApplyRoster(global::줅.죕 raw)
    {
        if (raw == null)
            return;

        GuildSnapshot snapshot = GuildParser.Parse(raw, getLocalCharacterId(), now());
        lock (gate)
        {
            members.Clear();
            foreach (var member in snapshot.Members)
                members[member.CharacterId] = member;
            guild = snapshot.Guild;
        }

        events.OnGuildRosterCleared();
    }

    /// <summary>
    /// An unknown id is reported as Joined; a known one as Updated, plus OnGuildMemberUpdated when
    /// its online state flipped. The member count is refreshed only when a guild record exists.
    /// </summary>
    public void UpdateMember(global::줅.죕 raw)
    {
        if (raw == null)
            return;

        DdoGuildMember member = GuildParser.ParseMember(raw, getLocalCharacterId(), now());
        if (member.CharacterId == 0)
            return;

        DdoGuildMember? previous;
        lock (gate)
        {
            members.TryGetValue(member.CharacterId, out previous);
            members[member.CharacterId] = member;
            if (guild != null)
                guild = guild.WithMemberCount(members.Count);
        }

        if (previous == null)
        {
            events.OnGuildRosterChanged(member, GuildRosterChange.Joined);
            return;
        }

        events.OnGuildRosterChanged(member, GuildRosterChange.Updated);
        if (previous.IsOnline != member.IsOnline)
            events.OnGuildMemberUpdated(member);
    }

    /// <summary>
    /// Unknown ids are ignored, and nothing changes when the online state stays the same, so an
    /// offline member's stored logout time is not moved. Example: an online member given 300
    /// becomes offline with a logout five minutes ago and is reported.
    /// </summary>
    public void SetLastLogout(uint secondsSinceLogout, ulong characterId)
    {
        DdoGuildMember updated;
        lock (gate)
        {
            if (!members.TryGetValue(characterId, out var existing))
                return;

            DateTime? lastLogout = secondsSinceLogout != 0
                ? now().AddSeconds(-(double)secondsSinceLogout)
                : null;
            if (existing.IsOnline == !lastLogout.HasValue)
                return;

            updated = existing.WithLastLogout(lastLogout);
            members[characterId] = updated;
        }

        events.OnGuildMemberUpdated(updated);
    }

    /// <summary>
    /// Removes a member only when exactly one distinct known id is among the three: (5, 0, 5) with
    /// 5 known removes 5, while (5, 7, 0) with both known removes nothing.
    /// </summary>
    public void RemoveMember(ulong firstId, ulong secondId, ulong thirdId)
    {
        DdoGuildMember removed;
        lock (gate)
        {
            List<ulong> candidates = new[] { firstId, secondId, thirdId }
                .Where(IsKnownMember)
                .Distinct()
                .ToList();
            if (candidates.Count != 1)
                return;

            removed = members[candidates[0]];
            members.Remove(candidates[0]);
            if (guild != null)
                guild = guild.WithMemberCount(members.Count);
        }

        events.OnGuildRosterChanged(removed, GuildRosterChange.Left);
    }

    public void Clear()
    {
        lock (gate)
        {
            members.Clear();
            guild = null;
        }
    }

    /// <summary>
    /// Zero never counts as known; callers must hold gate.
    /// </summary>
    private bool IsKnownMember(ulong characterId)
    {
        return characterId != 0 && members.ContainsKey(characterId);
    }
}

internal static class PartyInviteMessageParser
{
    private const ulong SocialPanelMessageType = 1UL;
    private const ulong PartyResultMessageType = 256UL;
    private const uint InviteStringTable = 620757002u;
    private const uint CharacterNameProperty = 337429u;

    /// <summary>
    /// Returns null unless the message type is one of the two accepted, the raw value has the
    /// expected type, table and a key, the key is in KnownMessages, and that entry's message type
    /// matches. A key listed for PartyResultMessageType that arrives as SocialPanelMessageType
    /// gives null.
    /// </summary>
    public static PartyInviteMessage? Parse(object? raw, ulong messageType)
    {
        if (messageType != PartyResultMessageType && messageType != SocialPanelMessageType)
            return null;

        죶? r = raw as 죶;
        if (r == null || r.Table.GetValueOrDefault() != InviteStringTable || !r.Key.HasValue)
            return null;

        if (!KnownMessages.TryGetValue(r.Key.Value, out InviteMessageKind? v) || v.MessageType != messageType)
            return null;

        string? name = null;
        // The name comes from the CharacterNameProperty entry, scrubbed and trimmed, and stays
        // null when the entry is absent.
        if (r.죗().TryGetValue(CharacterNameProperty, out 죶? nameProperty))
            name = NameGenerator.ScrubString(nameProperty.Text, false)?.Trim();
        return new PartyInviteMessage(v.Result, name);
    }

    /// <summary>
    /// Each key is bound to one message type; two different keys map to Busy.
    /// </summary>
    private static readonly Dictionary<uint, InviteMessageKind> KnownMessages = new Dictionary<uint, InviteMessageKind>{
    {
        67476741U,
        new InviteMessageKind(PartyResultMessageType, PartyInviteResult.Sent)
    },
    {
        75393303U,
        new InviteMessageKind(PartyResultMessageType, PartyInviteResult.Accepted)
    },
    {
        157328915U,
        new InviteMessageKind(PartyResultMessageType, PartyInviteResult.Declined)
    },
    {
        203619492U,
        new InviteMessageKind(PartyResultMessageType, PartyInviteResult.AlreadyInGroup)
    },
    {
        92992855U,
        new InviteMessageKind(SocialPanelMessageType, PartyInviteResult.Busy)
    },
    {
        192299223U,
        new InviteMessageKind(SocialPanelMessageType, PartyInviteResult.Busy)
    },
    {
        205790468U,
        new InviteMessageKind(SocialPanelMessageType, PartyInviteResult.PartyFull)
    },
    {
        183509447U,
        new InviteMessageKind(SocialPanelMessageType, PartyInviteResult.Pending)
    },
    {
        39978804U,
        new InviteMessageKind(SocialPanelMessageType, PartyInviteResult.Offline)
    },
    {
        159804567U,
        new InviteMessageKind(SocialPanelMessageType, PartyInviteResult.CannotInvite)
    }};


    /// <summary>
    /// Pairs the message type a key must arrive with and the result it stands for.
    /// </summary>
    private sealed class InviteMessageKind
    {
        private readonly ulong messageType;
        private readonly PartyInviteResult result;
        public InviteMessageKind(ulong messageType, PartyInviteResult result)
        {
            this.messageType = messageType;
            this.result = result;
        }
        public ulong MessageType => this.messageType;
        public PartyInviteResult Result => this.result;
    }
}

internal sealed class PartyInviteMessage(PartyInviteResult result, string? userName)
{
    private readonly PartyInviteResult result = result;
    private readonly string? userName = userName;

    public PartyInviteResult Result => this.result;

    public string? UserName => this.userName;
}

/// <summary>
/// Tracks invites this client sent, keyed by lower-cased name, until a result, a confirmed join or
/// a timeout closes them.
/// </summary>
internal sealed class PartyInviteTracker(
    FenraVex.Shortcuts.ISocialListener events,
    Func<DateTime> now)
{
    /// <summary>
    /// ExpireStale drops invites older than ClaimTtl; SelfMessageDelay is the window used to match
    /// nameless results to a recent invite.
    /// </summary>
    private static readonly TimeSpan ClaimTtl = TimeSpan.FromSeconds(35);
    private static readonly TimeSpan SelfMessageDelay = TimeSpan.FromSeconds(2);

    private readonly FenraVex.Shortcuts.ISocialListener events = events;
    private readonly Func<DateTime> now = now;
    private readonly object gate = new();
    private readonly Dictionary<string, PendingInvite> pendingOutgoing = new(StringComparer.Ordinal);

    /// <summary>
    /// Acknowledged is set once Sent or Pending is seen, which keeps the entry alive and blocks
    /// re-registration.
    /// </summary>
    private sealed class PendingInvite
    {
        public string? Name;
        public DateTime SentAt;
        public bool Acknowledged;
    }

    /// <summary>
    /// Re-registering an unacknowledged name restarts its timer; an acknowledged one is left as it
    /// is.
    /// </summary>
    public void RegisterOutgoing(string targetName)
    {
        string? name = NameGenerator.ScrubString(targetName, false)?.Trim();
        if (string.IsNullOrEmpty(name))
            return;

        lock (gate)
        {
            if (pendingOutgoing.TryGetValue(Key(name), out var existing) && existing.Acknowledged)
                return;

            pendingOutgoing[Key(name)] = new PendingInvite { Name = name, SentAt = now() };
        }
    }

    public void HandleResult(PartyInviteMessage result)
    {
        if (result == null)
            return;

        string? targetName = null;
        lock (gate)
        {
            // These two results ignore the message's name and go to the oldest unacknowledged
            // invite sent within two seconds. With A sent at 0s and B at 1s, PartyFull at 1.5s
            // goes to A, while at 2.5s only B qualifies.
            if (result.Result == PartyInviteResult.PartyFull || result.Result == PartyInviteResult.CannotInvite)
            {
                DateTime currentTime = now();
                var pending = pendingOutgoing.Values
                    .Where(invite => !invite.Acknowledged && currentTime - invite.SentAt <= SelfMessageDelay)
                    .OrderBy(invite => invite.SentAt)
                    .FirstOrDefault();
                if (pending == null)
                    return;

                pendingOutgoing.Remove(Key(pending.Name!));
                targetName = pending.Name;
            }
            else
            {
                // Accepted with no pending invite is dropped; other results are reported even
                // without a pending invite. Sent and Pending keep the entry as acknowledged; any
                // other result closes it.
                targetName = result.UserName;
                bool hasPending = !string.IsNullOrEmpty(result.UserName)
                    && pendingOutgoing.ContainsKey(Key(result.UserName!));

                if (result.Result == PartyInviteResult.Accepted && !hasPending)
                    return;

                if (hasPending && pendingOutgoing.TryGetValue(Key(result.UserName!), out var pendingInvite))
                {
                    if (result.Result == PartyInviteResult.Sent || result.Result == PartyInviteResult.Pending)
                        pendingInvite.Acknowledged = true;
                    else
                        pendingOutgoing.Remove(Key(result.UserName!));
                }
            }
        }

        // Nothing is reported when no target name could be found.
        if (!string.IsNullOrEmpty(targetName))
            events.OnPartyInviteResult(targetName!, result.Result);
    }

    /// <summary>
    /// Reports Accepted with the name as it was registered, then forgets the invite; no event when
    /// none is pending.
    /// </summary>
    public void ConfirmJoined(string targetName)
    {
        string? name = NameGenerator.ScrubString(targetName, false)?.Trim();
        if (string.IsNullOrEmpty(name))
            return;

        PendingInvite existing;
        lock (gate)
        {
            if (!pendingOutgoing.TryGetValue(Key(name), out existing!))
                return;

            pendingOutgoing.Remove(Key(name));
        }

        events.OnPartyInviteResult(existing.Name!, PartyInviteResult.Accepted);
    }

    /// <summary>
    /// Every entry older than ClaimTtl, acknowledged or not, is removed and reported as Expired.
    /// Sent at 12:00:00, it expires on a call at 12:00:36 but not at exactly 12:00:35, since the
    /// comparison is strict.
    /// </summary>
    public void ExpireStale()
    {
        List<PendingInvite> expiredInvites;
        lock (gate)
        {
            if (pendingOutgoing.Count == 0)
                return;

            DateTime currentTime = now();
            expiredInvites = pendingOutgoing.Values.Where(invite => currentTime - invite.SentAt > ClaimTtl).ToList();
            foreach (var invite in expiredInvites)
            {
                pendingOutgoing.Remove(Key(invite.Name!));
            }
        }

        foreach (var invite in expiredInvites)
        {
            events.OnPartyInviteResult(invite.Name!, PartyInviteResult.Expired);
        }
    }

    /// <summary>
    /// Drops all pending invites without raising Expired.
    /// </summary>
    public void Clear()
    {
        lock (gate)
        {
            pendingOutgoing.Clear();
        }
    }

    /// <summary>
    /// Makes lookups case-insensitive: "Alice" and "alice" share one entry.
    /// </summary>
    private static string Key(string name) => name.ToLowerInvariant();
}

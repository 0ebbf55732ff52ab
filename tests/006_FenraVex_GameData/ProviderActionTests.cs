using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Runtime.InteropServices;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;
using FenraVex.Ddo;
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Native;
using FenraVex.Ddo.Services;
using FenraVex.Ddo.Sync;
using Xunit;
using IpcNativeActionStruct = 죛.줗;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenraVex.GameData.Tests;

/// <summary>A small client memory: one character, a party, friends, a guild, entities and a trade.</summary>
internal sealed class FakeMemory : IDdoClientMemory
{
    public ulong CharacterId = 0x100;
    public ulong Selected;
    public Dictionary<uint, nint> Symbols = new();
    public List<NativeEntity> Entities = new();
    public NativeParty Party = new();
    public NativeSocial Social = new();
    public TradeSnapshot Trade;
    public Dictionary<ulong, uint> Slots = new();
    public int TradeReads;

    public ulong ReadCurrentCharacterId() => CharacterId;
    public ulong ReadSelectedObjectId() => Selected;
    public nint ResolveSymbol(uint symbol) => Symbols.TryGetValue(symbol, out nint address) ? address : 0;
    public IReadOnlyList<NativeEntity> ReadEntityHeaders() => Entities;
    public NativeParty ReadParty() => Party;
    public NativeSocial ReadSocial() => Social;
    public Quaternion? Heading;
    public ILocation ReadLocation() => Heading == null ? null : Fake.Of<ILocation>(new() { ["Heading"] = Heading });
    public TradeSnapshot ReadTrade(ulong characterId, ulong partnerId) { TradeReads++; return Trade; }
    public uint FindItemSlot(ulong owner, ulong item) => Slots.TryGetValue(item, out uint slot) ? slot : 0;
    public Dictionary<ulong, IEntity> Objects = new();
    public MovementFlags Movement;
    public IEntity ReadEntity(ulong id) => Objects.GetValueOrDefault(id);
    public IEntity FindEntity(ulong id) => Objects.GetValueOrDefault(id);
    public void RefreshEntities(bool full) { }
    IReadOnlyList<IEntity> IDdoClientMemory.Entities => Objects.Values.ToList();
    public IMapInfo ReadMapInfo() => null;
    public string Server, Key;
    public IPropertyCollection Place;
    public string ReadServerName() => Server;
    public string ReadSubscriptionKey() => Key;
    public IPropertyCollection ReadServerProperties() => Place;
    public CameraView ReadCameraView() => CameraView.Invalid;
    public double ReadServerTimestamp() => 0;
    public MovementFlags ReadMovement() => Movement;
    public void WriteMovement(MovementFlags flags) => Movement = flags;
    public void WriteHeading(Quaternion heading) => Heading = heading;
    public 죭.좙? ReadUiWindow(uint elementId) => null;
}

/// <summary>Interface fakes that answer their getters from a table of member names.</summary>
public class Fake : DispatchProxy
{
    private Dictionary<string, object> _values = new();

    public static T Of<T>(Dictionary<string, object> values)
    {
        object proxy = Create<T, Fake>();
        ((Fake)proxy)._values = values;
        return (T)proxy;
    }

    protected override object Invoke(MethodInfo method, object[] args)
    {
        string key = args is { Length: 1 } && method.Name.StartsWith("Get") && !method.Name.StartsWith("get_") ? $"{method.Name}:{args[0]}" : method.Name.Replace("get_", "");
        if (_values.TryGetValue(key, out object value))
            return value;
        return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
    }
}

public class ProviderActionTests : IDisposable
{
    private const ulong Me = 0x100;
    private readonly FakeMemory _memory = new();
    private readonly global::줅.NativeProvider _provider = new();
    private readonly DdoClientHost _host;

    public ProviderActionTests()
    {
        _host = new DdoClientHost(_provider, _memory);
        Drain();
        DdoState.Trade.End();
    }

    public void Dispose()
    {
        Drain();
        DdoState.Trade.End();
        DdoClient.Memory = null;
    }

    private static void Drain()
    {
        while (DdoClient.QueuedCount > 0)
        {
            ulong pointer = DdoClient.Dequeue();
            if (pointer == 0) break;
            DdoClient.Release(pointer);
        }
    }

    /// <summary>What the native bridge reads: the action the host's GetCommand hands out, copied back from unmanaged memory.</summary>
    private IpcNativeActionStruct TakeCommand()
    {
        ulong pointer = _host.GetCommand();
        Assert.NotEqual(0ul, pointer);
        var action = Marshal.PtrToStructure<IpcNativeActionStruct>((nint)pointer);
        _host.ReleasePointer(pointer);
        return action;
    }

    private static NativeEntity Item(ulong id, ulong owner, long tradeFlags)
    {
        IBitFieldProperty flags = Fake.Of<IBitFieldProperty>(new() { ["RawValue"] = (long?)tradeFlags, ["PropertyId"] = 1991u });
        IPropertyCollection properties = Fake.Of<IPropertyCollection>(new() { ["GetProperty:1991"] = flags, ["GetBitFieldProperty:1991"] = flags });
        return new NativeEntity { Id = id, OwnerId = owner, Properties = properties };
    }

    /// <summary>One client frame through fresh copies of the layer's listeners, so no throttle carries over.</summary>
    private static void Frame() =>
        new ShareManager(false, ShareManager.Instance.Listeners.Select(each => (IDdoListener)Activator.CreateInstance(each.GetType())).ToArray()).Pump();

    [Fact]
    public void Party_SetRaidTeam_QueuesTheTeamForTheMember()
    {
        _memory.Party = new NativeParty { Type = PartyType.Raid, IsLeader = true, Members = { new NativePartyMember { Id = 0x200, Name = "Ally" } } };
        _host.GameLoop();

        Assert.True(PartyProvider.Instance.SetRaidTeam(0x200, RaidTeam.Blue));

        IpcNativeActionStruct action = TakeCommand();
        Assert.Equal(IpcAction.PartySetTeam, action.Action);
        Assert.Equal(0x200ul, action.Payload);
        Assert.Equal((uint)RaidTeam.Blue, action.죭);
    }

    [Fact]
    public void SetCharacterHeading_ReachesTheClientsMemory()
    {
        Assert.True(_provider.SetCharacterHeading(Math.PI));
        Assert.Equal(-1f, _memory.Heading.Value.W, 3);
    }

    [Fact]
    public void Party_RemoveNeedsTheLeader()
    {
        _memory.Party = new NativeParty { Type = PartyType.Party, IsLeader = false, Members = { new NativePartyMember { Id = 0x200 } } };
        Frame();
        Assert.False(PartyProvider.Instance.Remove(0x200));

        _memory.Party.IsLeader = true;
        Frame();
        Assert.True(PartyProvider.Instance.Remove(0x200));
        IpcNativeActionStruct action = TakeCommand();
        Assert.Equal(IpcAction.PartyDismiss, action.Action);
        Assert.Equal(0x200ul, action.Payload);
    }

    [Fact]
    public void Trade_OfferItem_IsRefusedUntilTheClientOpensTheTrade_ThenQueuesTheItemAndItsSlot()
    {
        _memory.Entities.Add(Item(0x501, Me, 0));
        _memory.Entities.Add(new NativeEntity { Id = 0x300 });
        _memory.Slots[0x501] = 7;
        Frame();
        Assert.False(TradeProvider.Instance.OfferItem(0x501));

        _memory.Trade = new TradeSnapshot { PartnerId = 0x300, PartnerName = "Partner" };
        Frame();
        Assert.Equal(0x300ul, DdoState.Trade.PartnerId);
        Assert.True(TradeProvider.Instance.OfferItem(0x501));

        IpcNativeActionStruct action = TakeCommand();
        Assert.Equal(IpcAction.TradeOffer, action.Action);
        Assert.Equal(0x501ul, action.Payload);
        Assert.Equal(7u, action.죭);
    }

    [Fact]
    public void Trade_Refusals_NoTradeFlag_ForeignItem_NoSlot_StaleAccept()
    {
        _memory.Entities.Add(Item(0x501, Me, 0x40000000L));
        _memory.Entities.Add(Item(0x502, 0x999, 0));
        _memory.Entities.Add(Item(0x503, Me, 0));
        _memory.Slots[0x501] = 3;
        _memory.Slots[0x502] = 4;
        _memory.Trade = new TradeSnapshot { Version = 5 };
        Frame();
        Assert.False(TradeProvider.Instance.OfferItem(0x503));
        DdoState.Trade.Begin(0x300, "Partner");
        Frame();

        Assert.False(TradeProvider.Instance.OfferItem(0x501));
        Assert.False(TradeProvider.Instance.OfferItem(0x502));
        Assert.False(TradeProvider.Instance.OfferItem(0x503));
        Assert.False(TradeProvider.Instance.Accept(4));
        Assert.Equal(0, DdoClient.QueuedCount);

        Assert.True(TradeProvider.Instance.Accept(5));
        Assert.Equal(IpcAction.TradeAccept, TakeCommand().Action);
    }

    [Fact]
    public void Friends_SetNote_PassesBothNamesInTheTransportBuffer()
    {
        Assert.True(FriendsProvider.Instance.SetNote(" Bob ", "tank"));

        ulong pointer = _host.GetCommand();
        var action = Marshal.PtrToStructure<IpcNativeActionStruct>((nint)pointer);
        Assert.Equal(IpcAction.FriendUpdate, action.Action);
        var header = Marshal.PtrToStructure<IpcFriendNativeActionStruct>((nint)action.Payload);
        int headerSize = Marshal.SizeOf<IpcFriendNativeActionStruct>();
        Assert.Equal(3, header.FirstLength);
        Assert.Equal("Bob", Marshal.PtrToStringUni((nint)action.Payload + headerSize));
        Assert.Equal("tank", Marshal.PtrToStringUni((nint)action.Payload + headerSize + (header.FirstLength + 1) * 2));
        Marshal.FreeHGlobal((nint)action.Payload);
        _host.ReleasePointer(pointer);
    }

    [Fact]
    public void Friends_RefuseEmptyOrSpacedNames()
    {
        Assert.False(FriendsProvider.Instance.Add(""));
        Assert.False(FriendsProvider.Instance.Add("   "));
        Assert.False(FriendsProvider.Instance.Remove("Two Words"));
        Assert.False(FriendsProvider.Instance.SetNote(null, "x"));
        Assert.Equal(0, DdoClient.QueuedCount);
    }

    [Fact]
    public void Guild_AndFriendNotes_ComeFromTheSocialRead()
    {
        IDdoGuild guild = Fake.Of<IDdoGuild>(new() { ["Name"] = "Lanterns", ["MemberCount"] = 1 });
        IDdoGuildMember member = Fake.Of<IDdoGuildMember>(new() { ["CharacterId"] = 0x400ul, ["Name"] = "Keeper" });
        _memory.Social = new NativeSocial { Guild = guild, GuildMembers = { member }, Notes = { [0x400] = "crafter" } };
        Frame();

        IDdoGameDataProviderParts parts = new();
        Assert.Equal("Lanterns", parts.Guild.GetGuild().Name);
        Assert.Equal(0x400ul, Assert.Single(parts.Guild.GetMembers()).CharacterId);
        Assert.Equal("crafter", parts.Friends.GetNotes()[0x400]);
    }

    [Fact]
    public void Quest_Recall_QueuesWhenTheClientHasTheRecall()
    {
        Assert.False(QuestProvider.Instance.Recall());

        _memory.Symbols[268436911u] = 0x1234;
        Assert.True(QuestProvider.Instance.Recall());
        Assert.Equal(IpcAction.QuestRecall, TakeCommand().Action);
    }

    [Fact]
    public void Queue_HoldsActionsWhileNoCharacterIsLoggedIn()
    {
        _memory.Party = new NativeParty { Type = PartyType.Party };
        Frame();
        Assert.True(PartyProvider.Instance.Leave());

        _memory.CharacterId = 0;
        Assert.Equal(0ul, _host.GetCommand());
        Assert.Equal(1, DdoClient.QueuedCount);

        _memory.CharacterId = Me;
        Assert.Equal(IpcAction.PartyLeave, TakeCommand().Action);
    }

    [Fact]
    public void Builders_RefuseBadSlotsAndTeams()
    {
        Assert.False(TradeActions.TryBuildOfferItem(Me, true, 0x501, true, false, 0, out _));
        Assert.False(TradeActions.TryBuildSetCurrency(Me, true, TradeCurrency.Gold, 11, 10, out _));
        Assert.False(PartyActions.TryBuildSetRaidTeam(Me, PartyType.Raid, 0x200, true, (RaidTeam)7, out _));
        Assert.False(PartyActions.TryBuildSetRaidTeam(Me, PartyType.Party, 0x200, true, RaidTeam.Red, out _));
        Assert.False(PartyActions.TryBuildPromoteLeader(Me, true, Me, true, out _));
    }

    [Fact]
    public void Throttle_HoldsBackRepeatsWithinTheInterval()
    {
        var gate = new ThrottleGate(TimeSpan.FromMilliseconds(250));
        Assert.True(gate.TryAcquire(TimeSpan.FromMilliseconds(1000)));
        Assert.False(gate.TryAcquire(TimeSpan.FromMilliseconds(1200)));
        Assert.True(gate.IsDue(TimeSpan.FromMilliseconds(1250)));
        Assert.True(gate.TryAcquire(TimeSpan.FromMilliseconds(1250)));
    }

    [Fact]
    public void TradeListener_ReadsAtMostOncePer250Ms()
    {
        DdoState.Trade.Begin(0x300, "Partner");
        _memory.Trade = new TradeSnapshot { Version = 2 };
        IDdoListener listener = new FenraVex.Ddo.Listeners.TradeDdoListener();

        Assert.True(listener.TryHandle(new DdoProcessEvent(1, TimeSpan.FromMilliseconds(100), false)));
        Assert.False(listener.TryHandle(new DdoProcessEvent(2, TimeSpan.FromMilliseconds(200), false)));
        Assert.True(listener.TryHandle(new DdoProcessEvent(3, TimeSpan.FromMilliseconds(350), false)));
        Assert.Equal(2, _memory.TradeReads);
        Assert.Equal(2, DdoState.Trade.Snapshot.Version);
    }

    /// <summary>The sub-providers as the game data provider hands them to plugins.</summary>
    private sealed class IDdoGameDataProviderParts
    {
        public IGuildProvider Guild => GuildProvider.Instance;
        public IFriendsProvider Friends => FriendsProvider.Instance;
    }
}

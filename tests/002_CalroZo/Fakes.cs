// Small fakes of the SDK interfaces the plugin is driven through: a game world (one character,
// party members, an area, a camera) and the host's event registrars. Members the plugin never
// calls are in Fakes.Unused.cs and throw.
using System.Collections.Concurrent;
using System.Numerics;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Exporters;
using CalroZo.Sdk.Properties;

namespace CalroZo.Mapster.Tests;

internal sealed class FakeLocation : ILocation
{
    public FakeLocation(byte landblockX, byte landblockY, Vector3 position, uint instance = 7)
    {
        LandblockX = landblockX;
        LandblockY = landblockY;
        Position = position;
        InstanceId = instance;
    }

    public byte Region => 1;
    public uint LandblockRaw => (uint)(LandblockY << 8 | LandblockX) << 16;
    public byte LandblockX { get; }
    public byte LandblockY { get; }
    public ushort CellId => 1;
    public bool Indoors => false;
    public uint InstanceId { get; }
    public Vector3? Position { get; }
    public Vector3? Velocity => null;
    public Quaternion? Heading => Quaternion.Identity;

    /// <summary>The controller's world space: 160 units per landblock.</summary>
    public Vector3 World => new(160f * LandblockX + Position.Value.X, 160f * LandblockY + Position.Value.Y, Position.Value.Z);
}

internal sealed partial class FakeEntity : IEntity
{
    public ulong InstanceId { get; init; }
    public string Name { get; init; }
    public uint? WeenieId { get; init; }
    public volatile FakeLocation Where;
    public ILocation Location => Where;
    public ulong? OwnerId => null;
    public IPropertyCollection WeeniePropertyCollection => null;
    public IPropertyCollection InstanceProperties => null;
    public EntityState State { get; init; }
    public EntityState EntityState => State;
    /// <summary>The instance properties are null here, so there is nothing to read again.</summary>
    public Task UpdateProperties(IEnumerable<uint> propertyIds) => Task.CompletedTask;
}

internal sealed partial class FakeMember : IPartyMember
{
    public ulong Id { get; init; }
    public string Name { get; init; }
    public bool IsLeader { get; init; }
    public volatile FakeLocation Where;
    public ILocation Location => Where;
}

internal sealed partial class FakeParty : IPartyProvider
{
    public readonly List<FakeMember> Members = new();

    public IReadOnlyList<IPartyMember> GetMembers()
    {
        lock (Members)
            return Members.ToList();
    }
}

internal sealed partial class FakeMapInfo : IMapInfo
{
    public uint AreaDid { get; init; }
}

/// <summary>The stand-in world the plugin reads.</summary>
internal sealed partial class FakeGame : IDdoGameDataProvider
{
    public FakeEntity Character = new() { InstanceId = 0x5000000001, Name = "Tester", Where = new FakeLocation(3, 2, new Vector3(20f, 40f, 5f)) };
    public readonly FakeParty PartyMembers = new();
    /// <summary>Entities in view besides the character.</summary>
    public readonly List<FakeEntity> Others = new();
    public IPropertyMaster Master;
    public volatile uint Area = 0x79000010;
    public string Server = "Main";
    public string Folder = "";
    public readonly ConcurrentQueue<string> Printed = new();
    public readonly ConcurrentQueue<ulong> Selected = new();
    public readonly ConcurrentQueue<(int Vertices, WorldDrawDepthMode Mode)> Submitted = new();
    public CameraView Camera = CameraView.Invalid;
    public bool WorldDraw = true;

    public string ClientFolder => Folder;
    public IPropertyMaster PropertyMaster => Master;
    public IImageExporter ImageExporter => null;
    public IPartyProvider Party => PartyMembers;
    public Task<IEntity> GetCurrentCharacterAsync() => Task.FromResult<IEntity>(Character);
    public ulong? GetCurrentCharacterId() => Character?.InstanceId;
    public Task<IMapInfo> GetMapInfoAsync() => Task.FromResult<IMapInfo>(new FakeMapInfo { AreaDid = Area });
    public Task<bool?> InTownAsync() => Task.FromResult<bool?>(false);
    public string GetServerName() => Server;
    public string GetSubscriptionKeyHash(IPlugin plugin) => "sub1";
    public Task<IPropertyCollection> GetServerPropertiesAsync() => Task.FromResult<IPropertyCollection>(null);
    public Task<uint?> GetInstanceQuestDidAsync() => Task.FromResult<uint?>(null);
    public Task<IReadOnlyList<IEntity>> GetEntitiesAsync() => Task.FromResult<IReadOnlyList<IEntity>>(Others.Prepend(Character).ToArray());
    public Task<IReadOnlyList<ulong>> GetAllEntityIdsAsync() => Task.FromResult<IReadOnlyList<ulong>>(new[] { Character.InstanceId });
    public Task<IEntity> GetSelectedObjectAsync() => Task.FromResult<IEntity>(null);
    public void SelectObject(ulong objectId) => Selected.Enqueue(objectId);
    public CameraView GetCameraView() => Camera;

    public bool Print(string text, uint? chatTextType = null)
    {
        Printed.Enqueue(text);
        return true;
    }

    public ILocation GetEntityLocation(ulong instanceId)
    {
        if (instanceId == Character.InstanceId)
            return Character.Where;
        lock (PartyMembers.Members)
            return PartyMembers.Members.FirstOrDefault(m => m.Id == instanceId)?.Where;
    }

    public bool IsWorldDrawAvailable => WorldDraw;

    public void SubmitColoredWorldTriangles(ReadOnlySpan<WorldDrawVertex> vertices, ReadOnlySpan<int> indices, WorldDrawDepthMode depthMode = WorldDrawDepthMode.Occluded)
    {
        Assert.Equal(0, indices.Length % 3);
        foreach (int index in indices)
            Assert.InRange(index, 0, vertices.Length - 1);
        Submitted.Enqueue((vertices.Length, depthMode));
    }

    public void SubmitTexturedWorldTriangles(ReadOnlySpan<WorldDrawTexturedVertex> vertices, ReadOnlySpan<int> indices, nint texture, WorldDrawDepthMode depthMode = WorldDrawDepthMode.Occluded)
    {
    }
}

internal sealed class FakeChatCommand(string rest) : IChatCommand
{
    public string Token => "map";
    public string Rest => rest;
}

internal sealed class Registrar<T> : IEventRegistrar<T>
{
    public readonly List<Func<T, Task>> Handlers = new();
    public void AddHandler(Func<T, Task> callback) => Handlers.Add(callback);
    public void Raise(T value) => Task.WhenAll(Handlers.Select(h => h(value))).GetAwaiter().GetResult();
}

internal sealed class KeyedRegistrar<T> : IKeyedEventRegistrar<string, T>
{
    public readonly Dictionary<string, Func<T, Task>> Handlers = new();

    public bool AddHandler(string key, Func<T, Task> callback) => Handlers.TryAdd(key, callback);

    public void RemoveHandler(string key) => Handlers.Remove(key);
}

/// <summary>The host's event side: keys, area changes and chat commands.</summary>
internal sealed partial class FakeEvents : IDdoEventProvider
{
    public readonly Registrar<HotKeyEventArgs> Keys = new();
    public readonly Registrar<uint> Areas = new();
    public readonly KeyedRegistrar<IChatCommand> Commands = new();

    public IEventRegistrar<HotKeyEventArgs> KeyDown => Keys;
    public IEventRegistrar<uint> OnMapAreaChange => Areas;
    public IKeyedEventRegistrar<string, IChatCommand> OnChatCommand => Commands;
}

// Small fakes of the SDK interfaces the plugin is driven through: the game world (a character with
// items, a bag and a bank) behind IDdoGameDataProvider, the host's event registrars, and property
// collections built from plain values. Members the plugin never calls answer with defaults.
using System.Collections.Concurrent;
using System.Reflection;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Properties;

namespace CalroZo.Trove.Tests;

/// <summary>An interface answered by a handler; anything it leaves unanswered gets a default.</summary>
public class Fake : DispatchProxy
{
    private Func<MethodInfo, object?[]?, object?>? _handler;

    public static T Of<T>(Func<MethodInfo, object?[]?, object?> handler)
    {
        var fake = Create<T, Fake>();
        ((Fake)(object)fake!)._handler = handler;
        return fake;
    }

    protected override object? Invoke(MethodInfo? method, object?[]? args)
    {
        var result = _handler!(method!, args);
        if (result != null)
            return result;
        var type = method!.ReturnType;
        if (type == typeof(Task))
            return Task.CompletedTask;
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
            return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(type.GetGenericArguments()[0]).Invoke(null, new object?[] { null });
        return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
    }

    internal static string Name(MethodInfo method) => method.Name.StartsWith("get_") ? method.Name[4..] : method.Name;
}

/// <summary>Property collections from values: int, string (a string info), enum text, flags and arrays.</summary>
public static class Props
{
    public record EnumText(string Text);
    public record Flags(long Raw, params uint[] Set);

    public static IArrayProperty Of(Dictionary<uint, object> values, ulong? owner = null) => Collection<IArrayProperty>(values, owner);

    public static IArrayProperty Array(uint id, params IArrayProperty[] entries) =>
        Collection<IArrayProperty>(new Dictionary<uint, object>(), null, id, entries.Cast<IProperty>().ToList());

    private static T Collection<T>(Dictionary<uint, object> values, ulong? owner, uint id = 0, IReadOnlyList<IProperty>? list = null) =>
        Fake.Of<T>((method, args) =>
        {
            var key = args is { Length: > 0 } && args[0] is uint k ? k : 0u;
            values.TryGetValue(key, out var value);
            return Fake.Name(method) switch
            {
                "OwnerId" => owner,
                "PropertyId" => id,
                "Properties" => list ?? values.Select(pair => Property<IProperty>(pair.Key, pair.Value)).ToList(),
                "GetInt32PropertyValue" => value as int?,
                "GetUInt32PropertyValue" => value is int i ? (uint?)i : null,
                "GetBytePropertyValue" => value is byte b ? b : null,
                "GetStringInfoProperty" => value is string ? Property<IStringInfoProperty>(key, value) : null,
                "GetEnumProperty" => value is EnumText ? Property<IEnumProperty>(key, value) : null,
                "GetBitFieldProperty" => value is Flags ? Property<IBitFieldProperty>(key, value) : null,
                "GetArrayProperty" => value as IArrayProperty,
                "GetProperty" => value == null ? null : Property<IProperty>(key, value),
                _ => null
            };
        });

    private static T Property<T>(uint id, object value) =>
        Fake.Of<T>((method, args) => Fake.Name(method) switch
        {
            "PropertyId" => id,
            "PropertyName" => id.ToString(),
            "Value" => value,
            "Text" or "GetText" => value as string,
            "EnumString" => (value as EnumText)?.Text,
            "RawValue" => (value as Flags)?.Raw,
            "HasEnumFlag" => (value as Flags)?.Set.Contains((uint)args![0]!) ?? false,
            _ => null
        });
}

/// <summary>Every event registrar of the host; raising an event calls the plugin's handlers.</summary>
public sealed class FakeEvents
{
    private readonly ConcurrentDictionary<string, List<Delegate>> _handlers = new();

    public IDdoEventProvider Provider { get; }

    public FakeEvents()
    {
        Provider = Fake.Of<IDdoEventProvider>((method, args) =>
            method.ReturnType.IsInterface && method.ReturnType.Name.StartsWith("IEventRegistrar")
                ? Registrar(method.ReturnType, Fake.Name(method))
                : null);
    }

    private object Registrar(Type type, string name) =>
        typeof(Fake).GetMethod(nameof(Fake.Of))!.MakeGenericMethod(type).Invoke(null, new object[]
        {
            (Func<MethodInfo, object?[]?, object?>)((method, args) =>
            {
                _handlers.GetOrAdd(name, _ => new()).Add((Delegate)args![0]!);
                return null;
            })
        })!;

    public Task Raise(string name, params object?[] args) =>
        Task.WhenAll(_handlers.GetValueOrDefault(name, new()).Select(handler => (Task)handler.DynamicInvoke(args)!));
}

/// <summary>A game world: one server, one account, one character and the entities around it.</summary>
public sealed class FakeWorld
{
    public const string Server = "Argonnessen";
    public const string Hash = "abcdef123456";
    public const ulong CharacterId = 0x0200000000001001;
    public readonly ConcurrentDictionary<ulong, IEntity> Entities = new();
    public readonly ConcurrentQueue<ulong> Examined = new();
    public ulong? Selected;
    /// <summary>Weenie templates by id, as the property master serves them.</summary>
    public readonly ConcurrentDictionary<uint, IPropertyCollection> Weenies = new();

    public IDdoGameDataProvider Provider { get; }

    public FakeWorld()
    {
        var setHeader = Props.Of(new() { [268480742u] = Props.Array(268480742u) });
        var master = Fake.Of<IPropertyMaster>((method, args) => Fake.Name(method) switch
        {
            "GetPropertyCollection" => (uint)args![0]! == 2030236665u ? setHeader : Weenies.GetValueOrDefault((uint)args[0]!) ?? Props.Of(new()),
            _ => null
        });
        Provider = Fake.Of<IDdoGameDataProvider>((method, args) => Fake.Name(method) switch
        {
            "GetServerName" => Server,
            "GetSubscriptionKeyHash" => Hash,
            "GetCurrentCharacterId" => (ulong?)CharacterId,
            "GetCurrentCharacterNameAsync" => Task.FromResult<string?>("Aldra"),
            "InTownAsync" => Task.FromResult<bool?>(true),
            "GetEntitiesAsync" => Task.FromResult<IReadOnlyList<IEntity>>(Entities.Values.ToList()),
            "GetEntityAsync" => Task.FromResult(Entities.GetValueOrDefault((ulong)args![0]!)),
            "GetCurrentCharacterAsync" => Task.FromResult<IEntity?>(null),
            "GetAllCharactersAsync" => Task.FromResult<IReadOnlyList<ICharacter>>(new List<ICharacter>()),
            "GetInventoryOptionsAsync" => Task.FromResult(Fake.Of<IInventoryOptions>((m, _) => Fake.Name(m) == "MaxInventorySlots" ? 40u : null)),
            "PropertyMaster" => master,
            "ClientFolder" => "/games/client",
            "GetSelectedObjectId" => Selected,
            "ExamineObject" => Examine((ulong)args![0]!),
            _ => null
        });
    }

    private object Examine(ulong id)
    {
        Examined.Enqueue(id);
        return Examined.Count;
    }

    /// <summary>Puts an item in the character's inventory (or worn), or a bag holding items.</summary>
    public IEntity Add(ulong id, string name, string type, bool worn = false, int slot = 1, EntityState state = EntityState.Aware, ulong? owner = CharacterId, uint? weenie = null, params IArrayProperty[] bagContents)
    {
        var values = new Dictionary<uint, object>
        {
            [287u] = new Props.EnumText(type),
            [1991u] = worn ? new Props.Flags(0, 31u) : new Props.Flags(slot, 32u),
        };
        if (bagContents.Length > 0)
            values[268449078u] = Props.Array(268449078u, bagContents);
        var properties = Props.Of(values, CharacterId);
        var entity = Fake.Of<IEntity>((method, args) => Fake.Name(method) switch
        {
            "InstanceId" => id,
            "OwnerId" => owner,
            "WeenieId" => weenie,
            "Name" => name,
            "EntityState" => state,
            "InstanceProperties" or "GetCombinedPropertyCollection" => properties,
            "GetProperty" => properties.GetProperty((uint)args![0]!),
            _ => null
        });
        Entities[id] = entity;
        return entity;
    }

    /// <summary>A bag entry, as the bag's item array holds it.</summary>
    public static IArrayProperty BagEntry(string name, int quantity) =>
        Props.Of(new() { [268457711u] = name, [268449080u] = quantity });
}

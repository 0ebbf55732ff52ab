// Small fakes of the SDK interfaces the plugin reaches the game through: a world of entities with
// property collections, a provider that records the actions the engine sends, and an event source
// that keeps the handlers the plugin registers.
using System.Numerics;
using System.Reflection;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Properties;

namespace Scooper.Tests;

/// <summary>An interface fake whose members answer from a table; anything else returns a default.</summary>
public class Fake<T> : DispatchProxy where T : class
{
    public Dictionary<string, object?> Members { get; } = new();

    public static T Of(params (string Name, object? Value)[] members)
    {
        T proxy = Create<T, Fake<T>>();
        foreach (var (name, value) in members)
            ((Fake<T>)(object)proxy).Members[name] = value;
        return proxy;
    }

    protected override object? Invoke(MethodInfo? method, object?[]? args)
    {
        string name = method!.Name.StartsWith("get_") ? method.Name[4..] : method.Name;
        if (Members.TryGetValue(name, out object? value))
            return value is Delegate d && !typeof(Delegate).IsAssignableFrom(method.ReturnType) ? d.DynamicInvoke(args) : value;
        return Default(method.ReturnType);
    }

    internal static object? Default(Type type)
    {
        if (type == typeof(Task))
            return Task.CompletedTask;
        if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
            return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(type.GetGenericArguments()[0]).Invoke(null, [Default(type.GetGenericArguments()[0])]);
        return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
    }
}

/// <summary>A property collection over a mutable list of fake properties.</summary>
public class Props : IPropertyCollection
{
    public List<IProperty> Items { get; } = new();
    public uint? PropertyCollectionId => null;
    public ulong? OwnerId => null;
    public string Name { get; set; } = string.Empty;
    public IReadOnlyList<IProperty> Properties => Items;

    public Props Set(uint id, object value)
    {
        Items.RemoveAll(p => p.PropertyId == id);
        Items.Add(value switch
        {
            byte b => Fake<IByteProperty>.Of(("PropertyId", id), ("ByteValue", b), ("Value", b)),
            int i => Fake<IInt32Property>.Of(("PropertyId", id), ("Int32Value", (int?)i), ("Value", i)),
            long l => Fake<IInt64Property>.Of(("PropertyId", id), ("Int64Value", (long?)l), ("Value", l)),
            float f => Fake<IFloatProperty>.Of(("PropertyId", id), ("FloatValue", (float?)f), ("Value", f)),
            uint u => Fake<IEnumProperty>.Of(("PropertyId", id), ("UInt32Value", (uint?)u), ("Value", u), ("EnumString", "Alive")),
            IProperty p => p,
            _ => throw new ArgumentException(value.ToString()),
        });
        return this;
    }

    public IProperty GetProperty(uint propertyId) => Items.FirstOrDefault(p => p.PropertyId == propertyId)!;
    public uint? GetUInt32PropertyValue(uint propertyId) => (GetProperty(propertyId) as IUInt32Property)?.UInt32Value;
    public int? GetInt32PropertyValue(uint propertyId) => (GetProperty(propertyId) as IInt32Property)?.Int32Value;
    public long? GetInt64PropertyValue(uint propertyId) => (GetProperty(propertyId) as IInt64Property)?.Int64Value;
    public float? GetFloatPropertyValue(uint propertyId) => (GetProperty(propertyId) as IFloatProperty)?.FloatValue;
    public double? GetDoublePropertyValue(uint propertyId) => null;
    public byte? GetBytePropertyValue(uint propertyId) => (GetProperty(propertyId) as IByteProperty)?.ByteValue;
    public IInt64Property GetInt64Property(uint propertyId) => (IInt64Property)GetProperty(propertyId);
    public IInt32Property GetInt32Property(uint propertyId) => (IInt32Property)GetProperty(propertyId);
    public IUInt32Property GetPropertyIdProperty(uint propertyId) => (IUInt32Property)GetProperty(propertyId);
    public IEnumProperty GetEnumProperty(uint propertyId) => GetProperty(propertyId) as IEnumProperty;
    public IStringInfoProperty GetStringInfoProperty(uint propertyId) => null!;
    public IStringProperty GetStringProperty(uint propertyId) => null!;
    public IBitFieldProperty GetBitFieldProperty(uint propertyId) => GetProperty(propertyId) as IBitFieldProperty;
    public IPositionProperty GetPositionProperty(uint propertyId) => null!;
    public IVectorProperty GetVectorProperty(uint propertyId) => null!;
    public IArrayProperty GetArrayProperty(uint propertyId) => GetProperty(propertyId) as IArrayProperty;
    public T GetProperty<T>(uint propertyId) where T : IProperty => (T)GetProperty(propertyId);
}

/// <summary>An array property: a property that is itself a collection of properties.</summary>
public class ArrayProp(uint id) : Props, IArrayProperty
{
    public uint PropertyId => id;
    public string PropertyName => $"0x{id:X8}";
    public byte[] Raw => [];
    public uint RawUInt32 => 0;
    public object Value => Items;
    public string Type => "Array";
    public IProperty Clone() => this;
    public IReadOnlyList<T> OfType<T>(uint? propertyId = null) => Items.OfType<T>().ToList();
}

/// <summary>One entity of the fake world; Props is both its instance and weenie collection.</summary>
public class Thing : IEntity
{
    public ulong InstanceId { get; init; }
    public ulong? OwnerId { get; set; }
    public uint? WeenieId { get; init; }
    public string? Name { get; init; }
    public Props Props { get; } = new();
    public IPropertyCollection? WeeniePropertyCollection => Props;
    public ILocation? Location { get; set; }
    public EntityState EntityState { get; set; } = EntityState.Aware;
    public IPropertyCollection InstanceProperties => Props;
    public IPropertyCollection DetailedProperties => Props;
    public Task UpdateAsync() => Task.CompletedTask;
    public Task UpdateProperties(IEnumerable<uint> propertyIds) => Task.CompletedTask;
    public IPropertyCollection GetCombinedPropertyCollection() => Props;
    public IProperty? GetProperty(uint propertyId) => Props.GetProperty(propertyId);
    public int? HitPoints_Current => null;
    public int? HitPoints_Max => null;
    public int? HitPoints_Temp => null;
    public int? SpellPoints_Current => null;
    public int? SpellPoints_Max => null;
    public int? SpellPoints_Temp => null;
    public int? Ki_Current => null;
    public int? Ki_Max => null;

    public static ILocation At(float x, float y) =>
        Fake<ILocation>.Of(("InstanceId", 1u), ("Position", (Vector3?)new Vector3(x, y, 0)), ("LandblockX", (byte)10), ("LandblockY", (byte)20));
}

/// <summary>
/// A world around one character, and the provider over it; UseObject, SendInput and the rest are
/// recorded in Actions as the host's action queue would receive them.
/// </summary>
public class World
{
    public const ulong CharacterId = 0x0100000000000001;
    public List<Thing> Things { get; } = new();
    public List<string> Actions { get; } = new();
    public Thing Character { get; }
    public ulong? Selected { get; set; }
    public uint UsedSlots { get; set; } = 10;
    public Action<ulong>? OnUse { get; set; }
    public IDdoGameDataProvider Provider { get; }

    public World()
    {
        Character = Add(new Thing { InstanceId = CharacterId, Name = "Hero", Location = Thing.At(0, 0) });
        Provider = Fake<IDdoGameDataProvider>.Of(
            ("GetCurrentCharacterId", (Func<ulong?>)(() => CharacterId)),
            ("GetCurrentCharacterAsync", (Func<Task<IEntity?>>)(() => Task.FromResult<IEntity?>(Character))),
            ("GetCurrentCharacterNameAsync", (Func<Task<string?>>)(() => Task.FromResult<string?>("Hero"))),
            ("GetServerName", (Func<string?>)(() => "Test")),
            ("InTownAsync", (Func<Task<bool?>>)(() => Task.FromResult<bool?>(false))),
            ("GetEntitiesAsync", (Func<Task<IReadOnlyList<IEntity>>>)(() => Task.FromResult<IReadOnlyList<IEntity>>(Things.Where(t => t.EntityState != EntityState.Removed).ToList<IEntity>()))),
            ("GetEntityAsync", (Func<ulong, Task<IEntity?>>)(id => Task.FromResult<IEntity?>(Things.FirstOrDefault(t => t.InstanceId == id && t.EntityState != EntityState.Removed)))),
            ("GetSelectedObjectId", (Func<ulong?>)(() => Selected)),
            ("SelectObject", (Action<ulong>)(id => { Selected = id; Actions.Add($"select 0x{id:X}"); })),
            ("UseObject", (Action<ulong>)(id => { Actions.Add($"use 0x{id:X}"); OnUse?.Invoke(id); })),
            ("SendInput", (Action<uint>)(code => { Actions.Add($"input 0x{code:X}"); if (Selected is { } id) OnUse?.Invoke(id); })),
            ("ReleaseInput", (Action<uint>)(code => Actions.Add($"release 0x{code:X}"))),
            ("ExamineObject", (Func<ulong, int>)(id => { Actions.Add($"examine 0x{id:X}"); return 0; })),
            ("GetInventoryOptionsAsync", (Func<Task<IInventoryOptions>>)(() => Task.FromResult(Fake<IInventoryOptions>.Of(("MaxInventorySlots", 40u), ("CurrentUsedInventorySlots", UsedSlots))))),
            ("GetEntityLocation", (Func<ulong, ILocation?>)(id => Things.FirstOrDefault(t => t.InstanceId == id)?.Location)));
    }

    public Thing Add(Thing thing)
    {
        Things.Add(thing);
        return thing;
    }

    /// <summary>An item of the given weenie type lying on the ground at (x, y), or held by a container.</summary>
    public Thing Item(ulong id, string name, uint type, float x = 1, float y = 0, ulong? owner = null)
    {
        var thing = new Thing { InstanceId = id, Name = name, WeenieId = (uint)id, OwnerId = owner, Location = owner == null ? Thing.At(x, y) : null };
        thing.Props.Set(287u, type).Set(268437038u, (byte)1);
        return Add(thing);
    }
}

/// <summary>An event source that keeps each handler the plugin adds, so a test can raise it.</summary>
public class Events
{
    public Dictionary<string, Delegate> Handlers { get; } = new();
    public IDdoEventProvider Provider { get; }

    public Events()
    {
        var members = typeof(IDdoEventProvider).GetProperties()
            .Where(p => p.PropertyType.IsInterface && p.PropertyType.Name.StartsWith("IEventRegistrar"))
            .Select(p => (p.Name, (object?)Registrar(p.Name, p.PropertyType))).ToArray();
        Provider = Fake<IDdoEventProvider>.Of(members);
    }

    private object Registrar(string name, Type type)
    {
        object registrar = typeof(Fake<>).MakeGenericType(type).GetMethod("Of")!.Invoke(null, [Array.Empty<(string, object?)>()])!;
        var fake = (DispatchProxy)registrar;
        var table = (Dictionary<string, object?>)fake.GetType().GetProperty("Members")!.GetValue(fake)!;
        table["AddHandler"] = (Action<Delegate>)(handler => Handlers[name] = handler);
        return registrar;
    }

    public void Raise(string name, params object?[] args) => ((Task)Handlers[name].DynamicInvoke(args)!).Wait();
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Threading.Tasks;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Properties;
using CalroZo.Sdk.Windows;

namespace AutoFollow.Tests
{
    /// <summary>
    /// A fake of any SDK interface: members answer from Handlers or from values set through
    /// properties, everything else returns an empty default; calls are recorded. With Nest set,
    /// interface-typed properties return nested fakes, and AddHandler keeps the handler so that a
    /// test can raise the event.
    /// </summary>
    public class Fake : DispatchProxy
    {
        public readonly Dictionary<string, Func<object[], object>> Handlers = new();
        public readonly Dictionary<string, object> Props = new();
        public readonly List<string> Calls = new();
        public readonly List<Delegate> EventHandlers = new();
        public bool Nest;

        public static T Create<T>(bool nest = false) where T : class
        {
            var proxy = Create<T, Fake>();
            ((Fake)(object)proxy).Nest = nest;
            return proxy;
        }

        public static Fake Of(object proxy) => (Fake)proxy;

        public Fake On(string name, Func<object[], object> handler)
        {
            Handlers[name] = handler;
            return this;
        }

        public bool Called(string call)
        {
            lock (Calls) return Calls.Contains(call);
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            lock (Calls) Calls.Add($"{method.Name}({string.Join(",", args ?? [])})");
            if (Handlers.TryGetValue(method.Name, out var handler))
                return handler(args);
            if (method.Name == "AddHandler")
            {
                lock (EventHandlers) EventHandlers.Add((Delegate)args[^1]);
                return method.ReturnType == typeof(bool) ? true : null;
            }
            if (method.Name.StartsWith("set_"))
            {
                Props[method.Name[4..]] = args[0];
                return null;
            }
            if (method.Name.StartsWith("get_"))
            {
                if (Props.TryGetValue(method.Name[4..], out var value))
                    return value;
                if (Nest && method.ReturnType.IsInterface)
                {
                    var nested = typeof(Fake).GetMethod(nameof(Create))!.MakeGenericMethod(method.ReturnType).Invoke(null, [true]);
                    Props[method.Name[4..]] = nested;
                    return nested;
                }
            }
            return DefaultOf(method.ReturnType);
        }

        public static object DefaultOf(Type type)
        {
            if (type == typeof(void))
                return null;
            if (type == typeof(Task))
                return Task.CompletedTask;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
            {
                var inner = type.GetGenericArguments()[0];
                return typeof(Task).GetMethod(nameof(Task.FromResult))!.MakeGenericMethod(inner).Invoke(null, [DefaultOf(inner)]);
            }
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        /// <summary>Raises the event a nested registrar property stands for and waits for its handlers.</summary>
        public void Raise(string property, params object[] args)
        {
            var registrar = Of(Props.TryGetValue(property, out var p) ? p : throw new InvalidOperationException($"{property} has no handler"));
            List<Delegate> handlers;
            lock (registrar.EventHandlers) handlers = registrar.EventHandlers.ToList();
            foreach (var handler in handlers)
                ((Task)handler.DynamicInvoke(args)).Wait(TimeSpan.FromSeconds(5));
        }
    }

    public class FakeLocation : ILocation
    {
        public byte Region { get; set; } = 1;
        public uint LandblockRaw { get; set; }
        public byte LandblockX { get; set; } = 10;
        public byte LandblockY { get; set; } = 10;
        public ushort CellId { get; set; }
        public bool Indoors { get; set; }
        public uint InstanceId { get; set; }
        public Vector3? Position { get; set; }
        public Vector3? Velocity { get; set; }
        public Quaternion? Heading { get; set; } = Quaternion.Identity;
    }

    /// <summary>A game client stand-in for one character: the provider and event fakes a host would hand AAF.</summary>
    public class TestClient
    {
        public const uint Area = 0x70000007;
        public readonly IDdoGameDataProvider Game = Fake.Create<IDdoGameDataProvider>();
        public readonly IDdoEventProvider Events = Fake.Create<IDdoEventProvider>(nest: true);
        public readonly Dictionary<ulong, IEntity> Entities = new();
        public readonly Dictionary<uint, RECT> UiElements = new();
        public ulong? CharacterId;
        public ulong? Selected;

        public TestClient(ulong characterId, Vector3 position)
        {
            CharacterId = characterId;
            Entities[characterId] = Entity(characterId, "Char" + (characterId & 0xFF), position);
            var map = Fake.Create<IMapInfo>();
            Fake.Of(map).Props["AreaDid"] = Area;
            Fake.Of(Game)
                .On("GetCurrentCharacterId", _ => CharacterId)
                .On("GetCurrentCharacterAsync", _ => Task.FromResult(CharacterId is { } id ? Entities[id] : null))
                .On("GetEntityAsync", a => Task.FromResult(Entities.GetValueOrDefault((ulong)a[0])))
                .On("GetEntitiesAsync", _ => Task.FromResult<IReadOnlyList<IEntity>>(Entities.Values.ToList()))
                .On("GetMapInfoAsync", _ => Task.FromResult(map))
                .On("GetSelectedObjectId", _ => Selected)
                .On("GetUiElementLocationAsync", a => Task.FromResult(UiElements.TryGetValue((uint)a[0], out var r) ? (RECT?)r : null));
        }

        public Fake GameFake => Fake.Of(Game);
        public Fake EventFake => Fake.Of(Events);

        public static IEntity Entity(ulong id, string name, Vector3 position)
        {
            var entity = Fake.Create<IEntity>();
            var fake = Fake.Of(entity);
            fake.Props["InstanceId"] = id;
            fake.Props["Name"] = name;
            fake.Props["Location"] = new FakeLocation { Position = position };
            fake.Props["InstanceProperties"] = Fake.Create<IPropertyCollection>();
            return entity;
        }

        /// <summary>A hotbar slot whose referenced weenie names an icon image the exporter can hand out.</summary>
        public void AddHotbarSlot(uint bar, uint slot, uint referenceDid, int iconId)
        {
            var hotbarSlot = Fake.Create<IHotbarSlot>();
            var fake = Fake.Of(hotbarSlot);
            fake.Props["Bar"] = bar;
            fake.Props["Slot"] = slot;
            fake.Props["ShortcutType"] = 5u;
            fake.Props["ReferenceDid"] = referenceDid;
            var weenie = Fake.Create<IPropertyCollection>();
            Fake.Of(weenie).On("GetInt32PropertyValue", a => (uint)a[0] == 268442192u ? iconId : null);
            var exporter = Fake.Create<CalroZo.Sdk.Exporters.IImageExporter>();
            Fake.Of(exporter).On("GetPngImageBytes", a => new byte[] { 1, 2, 3 });
            GameFake.Props["ImageExporter"] = exporter;
            GameFake.On("GetHotbarMap", _ => new[] { hotbarSlot })
                .On("GetWeenieProperties", a => (uint)a[0] == referenceDid ? weenie : null)
                .On("InvokeHotbar", _ => true);
        }

        public void MoveTo(Vector3 position) => ((FakeLocation)Entities[CharacterId!.Value].Location).Position = position;

        /// <summary>A key press as the host reports it (its public factory needs Windows).</summary>
        public static HotKeyEventArgs Key(int key, bool control = false, bool shift = false, bool alt = false) =>
            (HotKeyEventArgs)typeof(HotKeyEventArgs).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(c => c.GetParameters().Length == 8)
                .Invoke([key, 0u, control, shift, alt, false, false, true]);
    }
}

namespace AutoFollow.Tests
{
    public static class FakeExtensions
    {
        /// <summary>The nested fake behind an interface-typed property (Party, Guild …).</summary>
        public static Fake Nested(this Fake fake, string property) => Fake.Of(fake.Props[property]);
    }
}

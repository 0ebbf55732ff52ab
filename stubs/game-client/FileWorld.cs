/*
 * Part of the game-client stand-in: the game client's memory as the host reads it (IDdoClientMemory),
 * in place of the client's. The world comes from a JSON file (server, login frame, area, the
 * properties of the place (in town when they lack 268442565), the character's place, the camera, the
 * objects around it and the inventory, each object with its name, state, weenie, owner, position,
 * properties and the frames it appears and goes at, and the open UI windows); the character, the
 * selection, the client symbols, party, social, entity headers and the open trade from the memory
 * file (../game-client-memory). It only answers reads, and keeps the movement flags and the
 * character's heading the host writes, printing each change: every act is the host's own
 * NativeProvider, which queues it for the bridge (this stand-in's Program) to drain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Native;
using FenraVex.Ddo.Services;
using FenraVex.Network.Properties;
using GameClientMemory;

namespace GameClientStandIn
{
    internal sealed class FileWorld : IDdoClientMemory
    {
        public sealed class WorldFile
        {
            public string Server { get; set; }
            public int LoginFrame { get; set; }
            public uint AreaId { get; set; }
            public Place Location { get; set; }
            /// <summary>The place's properties (the client's volume properties); none given, none read.</summary>
            public List<PropertyEntry> ServerProperties { get; set; }
            public Camera Camera { get; set; }
            public List<Thing> Entities { get; set; } = new();
            public List<Thing> Inventory { get; set; } = new();
            public List<Window> Windows { get; set; } = new();
        }

        /// <summary>The client camera: where the eye stands from the character (world units) and its field of view.</summary>
        public sealed class Camera
        {
            public float[] Offset { get; set; }
            public float FovDegrees { get; set; }
        }

        /// <summary>An open UI window: its element id and its rectangle (left, top, right, bottom).</summary>
        public sealed class Window
        {
            public uint Id { get; set; }
            public int[] Rect { get; set; }
        }

        /// <summary>An object: its place defaults to the character's, with its own position when given.</summary>
        public sealed class Thing
        {
            public ulong Id { get; set; }
            public string Name { get; set; }
            public EntityState State { get; set; } = EntityState.Aware;
            public uint? WeenieId { get; set; }
            /// <summary>The weenie's type (property 287 of its weenie properties).</summary>
            public uint? WeenieType { get; set; }
            public ulong? OwnerId { get; set; }
            public float[] Position { get; set; }
            public List<PropertyEntry> Properties { get; set; } = new();
            /// <summary>The frames the client creates and removes the object at (none: there from the start, never gone).</summary>
            public int? AppearsAt { get; set; }
            public int? GoneAt { get; set; }
        }

        public sealed class PropertyEntry
        {
            public uint Id { get; set; }
            public string Type { get; set; }
            public long Value { get; set; }
        }

        public sealed class Place : ILocation
        {
            public byte Region { get; set; }
            public uint LandblockRaw { get; set; }
            [JsonIgnore] public byte LandblockX => (byte)(LandblockRaw >> 24);
            [JsonIgnore] public byte LandblockY => (byte)(LandblockRaw >> 16);
            public ushort CellId { get; set; }
            public bool Indoors { get; set; }
            public uint InstanceId { get; set; }
            [JsonPropertyName("position")] public float[] Xyz { get; set; }
            [JsonPropertyName("heading")] public float Yaw { get; set; }
            [JsonIgnore] public Vector3? Position => Xyz == null ? null : new Vector3(Xyz[0], Xyz[1], Xyz[2]);
            [JsonIgnore] public Vector3? Velocity => Vector3.Zero;
            /// <summary>The file's heading until the host writes one.</summary>
            [JsonIgnore] public Quaternion? Heading { get => written ?? Quaternion.CreateFromAxisAngle(Vector3.UnitZ, Yaw); set => written = value; }
            private Quaternion? written;

            public Place At(float[] position) => position == null ? this : new Place
            {
                Region = Region, LandblockRaw = LandblockRaw, CellId = CellId, Indoors = Indoors, InstanceId = InstanceId, Xyz = position, Yaw = Yaw,
            };
        }

        /// <summary>The client's map state for the character's place (no map image in the stand-in).</summary>
        private sealed class MapInfo : IMapInfo
        {
            private readonly Place place;

            public MapInfo(uint areaDid, Place place)
            {
                AreaDid = areaDid;
                this.place = place;
            }

            public int PlayerMapOffsetPixelsX => 0;
            public int PlayerMapOffsetPixelsY => 0;
            public uint MapLandblockOffsetX => 0;
            public uint MapLandblockOffsetY => 0;
            public int MapPixelOffsetX => 0;
            public int MapPixelOffsetY => 0;
            public float MapScale => 1f;
            public byte Region => place.Region;
            public byte PlayerLandblockX => place.LandblockX;
            public byte PlayerLandblockY => place.LandblockY;
            public bool IsIndoors => place.Indoors;
            public Vector3 Position => place.Position ?? Vector3.Zero;
            public Quaternion Rotation => place.Heading ?? Quaternion.Identity;
            public uint MapImageId => 0;
            public uint AreaDid { get; }
            public uint? CurrentQuestDid => null;
            public uint? CurrentChapterDid => null;
            public float Heading => place.Yaw;
            public bool IsValid => true;
            public void Refresh() { }
        }

        private sealed class Entity : IEntity
        {
            private readonly Thing thing;

            public Entity(Thing thing, Place location)
            {
                this.thing = thing;
                Location = location;
                InstanceProperties = new ArrayProperty(0, thing.Properties.Select(each => ClientMemoryFile.Property(each.Id, each.Type, each.Value)).ToList());
                if (thing.WeenieType != null)
                    WeeniePropertyCollection = new ArrayProperty(0, new[] { ClientMemoryFile.Property(287u, "Enum", thing.WeenieType.Value) }) { PropertyCollectionId = thing.WeenieId };
            }

            public Thing Thing => thing;
            public ulong InstanceId => thing.Id;
            public ulong? OwnerId => thing.OwnerId;
            public uint? WeenieId => thing.WeenieId;
            public IPropertyCollection WeeniePropertyCollection { get; }
            public ILocation Location { get; }
            public EntityState EntityState => thing.State;
            public IPropertyCollection InstanceProperties { get; }
            public Task UpdateAsync() => Task.CompletedTask;
            public Task UpdateProperties(IEnumerable<uint> propertyIds) => Task.CompletedTask;
            public string Name => thing.Name;
            public IPropertyCollection GetCombinedPropertyCollection() => InstanceProperties;
            public IProperty GetProperty(uint propertyId) => InstanceProperties.GetProperty(propertyId) ?? WeeniePropertyCollection?.GetProperty(propertyId);
            public IPropertyCollection DetailedProperties => null;
            public int? HitPoints_Current => null;
            public int? HitPoints_Max => null;
            public int? HitPoints_Temp => null;
            public int? SpellPoints_Current => null;
            public int? SpellPoints_Max => null;
            public int? SpellPoints_Temp => null;
            public int? Ki_Current => null;
            public int? Ki_Max => null;
        }

        private readonly WorldFile file;
        private readonly ClientMemoryFile memory;
        private readonly Dictionary<ulong, Entity> byId;
        private IReadOnlyList<IEntity> found = Array.Empty<IEntity>();
        private MovementFlags movement;

        private FileWorld(WorldFile file, ClientMemoryFile memory)
        {
            this.file = file;
            this.memory = memory;
            memory.LoggedIn = () => LoggedIn;
            byId = file.Entities.Concat(file.Inventory).ToDictionary(thing => thing.Id, thing => new Entity(thing, file.Location?.At(thing.Position)));
        }

        public static FileWorld Load(string worldPath, string memoryPath)
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, Converters = { new JsonStringEnumConverter() } };
            return new FileWorld(JsonSerializer.Deserialize<WorldFile>(File.ReadAllText(worldPath), options), new ClientMemoryFile(memoryPath));
        }

        /// <summary>The client frame the stand-in is at; the character is logged in from LoginFrame on.</summary>
        public int Frame { get; set; }
        public int LoginFrame => file.LoginFrame;
        public bool LoggedIn => Frame >= file.LoginFrame;

        public ulong ReadCurrentCharacterId() => memory.ReadCurrentCharacterId();
        public ulong ReadSelectedObjectId() => memory.ReadSelectedObjectId();
        public nint ResolveSymbol(uint symbol) => memory.ResolveSymbol(symbol);
        public void SetSymbol(uint symbol, long value) => memory.SetSymbol(symbol, value);
        public IReadOnlyList<NativeEntity> ReadEntityHeaders() => memory.ReadEntityHeaders();
        public NativeParty ReadParty() => memory.ReadParty();
        public NativeSocial ReadSocial() => memory.ReadSocial();
        public TradeSnapshot ReadTrade(ulong characterId, ulong partnerId) => memory.ReadTrade(characterId, partnerId);
        public uint FindItemSlot(ulong owner, ulong item) => memory.FindItemSlot(owner, item);

        /// <summary>The objects the client creates and removes at the frame: opcode 94 (created) or 108 (removed) with the id.</summary>
        public IEnumerable<(uint Opcode, ulong Id)> ChangesAt(int frame) =>
            byId.Values.Where(each => each.Thing.AppearsAt == frame).Select(each => (94u, each.InstanceId))
                .Concat(byId.Values.Where(each => each.Thing.GoneAt == frame).Select(each => (108u, each.InstanceId)));

        private bool Present(Thing thing) => LoggedIn && Frame >= (thing.AppearsAt ?? 0) && Frame < (thing.GoneAt ?? int.MaxValue);

        public ILocation ReadLocation() => LoggedIn ? file.Location : null;
        public IEntity ReadEntity(ulong id) => byId.TryGetValue(id, out Entity entity) && Present(entity.Thing) ? entity : null;
        public IEntity FindEntity(ulong id) => ReadEntity(id);
        public void RefreshEntities(bool full) => found = byId.Values.Where(each => Present(each.Thing)).ToList();
        public IReadOnlyList<IEntity> Entities => found;
        public IMapInfo ReadMapInfo() => LoggedIn && file.Location != null ? new MapInfo(file.AreaId, file.Location) : null;
        public string ReadServerName() => file.Server;
        /// <summary>Not in the world file: the host then takes the key from the client's "-a" argument.</summary>
        public string ReadSubscriptionKey() => null;

        public IPropertyCollection ReadServerProperties() => LoggedIn && file.ServerProperties != null
            ? new ArrayProperty(0, file.ServerProperties.Select(each => ClientMemoryFile.Property(each.Id, each.Type, each.Value)).ToList())
            : null;

        /// <summary>Eye at the file's offset from the character, looking at the character, both in world units (160 a landblock).</summary>
        public CameraView ReadCameraView()
        {
            Vector3? local = file.Location?.Position;
            if (!LoggedIn || local == null || file.Camera?.Offset == null) return CameraView.Invalid;
            Vector3 target = new Vector3(160f * file.Location.LandblockX, 160f * file.Location.LandblockY, 0f) + local.Value;
            Vector3 eye = target + new Vector3(file.Camera.Offset[0], file.Camera.Offset[1], file.Camera.Offset[2]);
            Vector3 forward = Vector3.Normalize(target - eye);
            return new CameraView(eye, target, file.Camera.FovDegrees, MathF.Atan2(forward.Y, forward.X) * 180f / MathF.PI, MathF.Asin(forward.Z) * 180f / MathF.PI, true);
        }

        public 죭.좙? ReadUiWindow(uint elementId) => LoggedIn && file.Windows.FirstOrDefault(each => each.Id == elementId) is { } window
            ? new 죭.좙 { dsu = window.Id, dsw = 2u, dsy = new CalroZo.Sdk.Windows.RECT { Left = window.Rect[0], Top = window.Rect[1], Right = window.Rect[2], Bottom = window.Rect[3] } }
            : null;
        public double ReadServerTimestamp() => Frame / 60.0;

        public MovementFlags ReadMovement() => movement;

        public void WriteMovement(MovementFlags flags)
        {
            if (flags == movement)
                return;
            movement = flags;
            Console.WriteLine($"[memory] movement flags: {flags}");
        }

        public void WriteHeading(Quaternion heading)
        {
            if (file.Location == null || file.Location.Heading == heading)
                return;
            file.Location.Heading = heading;
            Console.WriteLine($"[memory] heading: {heading}");
        }
    }
}

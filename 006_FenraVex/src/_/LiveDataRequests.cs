/*
 * Pulls live game data on timed refreshes and hands it out as task results, and defines the model
 * classes that data is copied into. Each request class passes a fixed refresh interval to its base
 * class. It reloads its cached value in 줅(in FrameContext) and returns that value from 죗(), while callers
 * await GetAsync. EntityTargetedRequest works per entity id instead of on a timer.
 * PositionPropertyNode copies a raw position struct out of native memory into a PositionProperty,
 * whose getters read fields of that struct. MapInfo copies a native map struct from the address it
 * was built with each time Refresh runs.
 */
namespace 줅
{
    /// <summary>
    /// Contract for objects bound to a native address: Update rebinds to a new address, GetAddress
    /// returns the current one, GetNative returns the raw pointer and GetProperty returns the
    /// managed property view.
    /// </summary>
    internal interface INativePropertySource
    {
        void Update(ulong address);
        unsafe global::죭.죞* GetNative();
        ulong GetAddress();
        global::CalroZo.Sdk.Properties.IProperty GetProperty();
    }
}
namespace 죮
{
    using global::CalroZo.Sdk.Ddo;
    using global::FenraVex.Ddo.Game;
    using global::줅;
    using global::줐;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    internal sealed partial class CharacterBuildsRequest : 줋<IReadOnlyList<ICharacter>>
    {
        /// <summary>
        /// The interval is assigned in the static constructor, which runs before any instance is
        /// built, so the base constructor always receives 250 ms rather than a default zero span.
        /// </summary>
        static CharacterBuildsRequest()
        {
            cnz = TimeSpan.FromMilliseconds(250);
        }
        public CharacterBuildsRequest(FrameScheduler manager) : base(manager, cnz)
        {
        }
        /// <summary>
        /// Returns the fixed name of this request; each request class returns its own distinct
        /// string.
        /// </summary>
        public override string 줅()
        {
            return "CharacterBuilds";
        }
        public Task<IReadOnlyList<ICharacter>> GetAsync()
        {
            return 죭();
        }
        protected override void 줅(in FrameContext ctx)
        {
            // Each refresh replaces coa with whatever CharacterCacheReader.ReadCharacters() yields, which may be null.
            coa = global::줅.CharacterCacheReader.ReadCharacters();
        }
        protected override IReadOnlyList<ICharacter> 죗()
        {
            if (coa != null)
            {
                // Copies into a new list so the caller's result does not change when a later
                // refresh swaps coa; if nothing has loaded yet, the result is null instead of an
                // empty list.
                return new List<ICharacter>((IEnumerable<ICharacter>)coa);
            }
            return null;
        }
    }

    internal sealed partial class EntityIdsRequest : 줋<IReadOnlyList<ulong>>
    {
        static EntityIdsRequest()
        {
            // 33 ms gives roughly 1000 / 33 ≈ 30 refreshes per second, the fastest interval in
            // this file, shared with both roster requests.
            coc = TimeSpan.FromMilliseconds(33);
        }
        public EntityIdsRequest(FrameScheduler manager) : base(manager, coc)
        {
        }
        public override string 줅()
        {
            return "EntityIds";
        }
        public Task<IReadOnlyList<ulong>> GetAsync()
        {
            return 죭();
        }
        protected override void 줅(in FrameContext ctx)
        {
            // Passes false to the shared entity refresh of the client's memory (in the client, 죋);
            // EntityRosterRequest passes true to the same call, so which request ran last decides
            // which flag was used.
            DdoClient.Memory?.RefreshEntities(false);
        }
        protected override IReadOnlyList<ulong> 죗()
        {
            // Reads the id list from the shared entities rather than from a field of this class, so
            // it reflects the latest refresh made by any request that drives them.
            return DdoClient.Memory?.Entities.Select(entity => entity.InstanceId).ToList() ?? new List<ulong>();
        }
    }

    internal sealed partial class EntityRosterRequest : 줋<IReadOnlyList<CalroZo.Sdk.IEntity>>
    {
        static EntityRosterRequest()
        {
            cod = TimeSpan.FromMilliseconds(33);
        }
        public EntityRosterRequest(FrameScheduler manager) : base(manager, cod)
        {
        }
        public override string 줅()
        {
            return "EntityRoster";
        }
        public Task<IReadOnlyList<CalroZo.Sdk.IEntity>> GetAsync()
        {
            return 죭();
        }
        protected override void 줅(in FrameContext ctx)
        {
            DdoClient.Memory?.RefreshEntities(true);
        }
        /// <summary>
        /// Returns the same shared entity list as EntitySimpleRosterRequest; the two differ only in
        /// the flag passed when refreshing.
        /// </summary>
        protected override IReadOnlyList<CalroZo.Sdk.IEntity> 죗()
        {
            return DdoClient.Memory?.Entities;
        }
    }

    internal sealed partial class EntitySimpleRosterRequest : 줋<IReadOnlyList<CalroZo.Sdk.ISimpleEntity>>
    {
        static EntitySimpleRosterRequest()
        {
            coe = TimeSpan.FromMilliseconds(33);
        }
        public EntitySimpleRosterRequest(FrameScheduler manager) : base(manager, coe)
        {
        }
        public override string 줅()
        {
            return "EntitySimpleRoster";
        }
        public Task<IReadOnlyList<CalroZo.Sdk.ISimpleEntity>> GetAsync()
        {
            return 죭();
        }
        protected override void 줅(in FrameContext ctx)
        {
            // Same false flag as EntityIdsRequest.
            DdoClient.Memory?.RefreshEntities(false);
        }
        protected override IReadOnlyList<CalroZo.Sdk.ISimpleEntity> 죗()
        {
            return DdoClient.Memory?.Entities;
        }
    }

    /// <summary>
    /// Unlike the timed requests, this one is keyed by an entity id passed to its base class, and
    /// it has no fixed refresh interval.
    /// </summary>
    internal sealed class EntityTargetedRequest : global::줐.BatchProcessor<ulong>
    {
        public EntityTargetedRequest(FrameScheduler manager) : base(manager)
        {
        }
        public override string Name => "EntityTargeted";
        /// <summary>
        /// Resolves one entity and always hands the result, even null, to 죋.줅(entity) before
        /// returning it, so the shared 죋 state tracks the last entity asked for.
        /// </summary>
        public async Task<CalroZo.Sdk.IEntity> GetAsync(ulong id)
        {
            // On the dispatcher thread the wait is skipped: the entity is read again from the
            // client's memory and returned at once.
            if (OnDispatcherThread)
            {
                // A missing entity passes through as null.
                CalroZo.Sdk.IEntity cached = DdoClient.Memory?.ReadEntity(id);
                EntityRegistry.줅(cached as global::죛.GameEntity);
                return cached;
            }
            // Otherwise waits on the base request for this id, then takes the entity as that read
            // left it (FindEntity), without reading the client again.
            await Enqueue(id);
            CalroZo.Sdk.IEntity entity = DdoClient.Memory?.FindEntity(id);
            EntityRegistry.줅(entity as global::죛.GameEntity);
            return entity;
        }
        protected override bool IsSatisfied(ulong id)
        {
            global::죛.GameEntity entity = DdoClient.Memory?.FindEntity(id) as global::죛.GameEntity;
            // Yields true only when the entity exists and its HasElapsed check against the value from
            // 죋.aiy.줅 fails; a missing entity always gives false.
            return entity != null && !entity.HasElapsed(EntityRegistry.aiy.줅);
        }
        protected override void Process(ulong id, in FrameContext ctx)
        {
            // The per-id refresh step reads the entity again and does nothing when the client has
            // no such entity.
            DdoClient.Memory?.ReadEntity(id);
        }
    }

    internal sealed partial class MapInfoRequest : 줋<CalroZo.Sdk.IMapInfo>
    {
        static MapInfoRequest()
        {
            // Map data refreshes four times a second.
            cok = TimeSpan.FromMilliseconds(250);
        }
        public MapInfoRequest(FrameScheduler manager) : base(manager, cok)
        {
        }
        public override string 줅()
        {
            return "MapInfo";
        }
        public Task<CalroZo.Sdk.IMapInfo> GetAsync()
        {
            return 죭();
        }
        protected override void 줅(in FrameContext ctx)
        {
            // Replaces col with the current result of 죩.좦() on every refresh; GetAsync returns
            // that same object.
            col = ClientHub.좦();
        }
        protected override CalroZo.Sdk.IMapInfo 죗()
        {
            return col;
        }
    }

    internal sealed partial class ServerPropertiesRequest : 줋<CalroZo.Sdk.Properties.IPropertyCollection>
    {
        static ServerPropertiesRequest()
        {
            // Server properties refresh once per second.
            com = TimeSpan.FromSeconds(1);
        }
        public ServerPropertiesRequest(FrameScheduler manager) : base(manager, com)
        {
        }
        public override string 줅()
        {
            return "ServerProperties";
        }
        public Task<CalroZo.Sdk.Properties.IPropertyCollection> GetAsync()
        {
            return 죭();
        }
        protected override void 줅(in FrameContext ctx)
        {
            // The client's volume properties (in the client, 좟), through the client's memory.
            con = DdoClient.Memory?.ReadServerProperties();
        }
        protected override CalroZo.Sdk.Properties.IPropertyCollection 죗()
        {
            return con;
        }
    }

    internal sealed partial class SocialEntitiesRequest : 줋<IReadOnlyList<IDdoSocialEntity>>
    {
        static SocialEntitiesRequest()
        {
            // Social lists refresh every two seconds.
            coo = TimeSpan.FromSeconds(2);
        }
        public SocialEntitiesRequest(FrameScheduler manager) : base(manager, coo)
        {
        }
        public override string 줅()
        {
            return "SocialEntities";
        }
        public Task<IReadOnlyList<IDdoSocialEntity>> GetAsync()
        {
            return 죭();
        }
        protected override void 줅(in FrameContext ctx)
        {
            // Passes the context's Frame value, cast to ulong, to 죚 before reading; 죗 then returns 죚's
            // list, not a copy.
            global::줅.SocialEntityTracker.줅((ulong)ctx.Frame);
        }
        protected override IReadOnlyList<IDdoSocialEntity> 죗()
        {
            return global::줅.SocialEntityTracker.줅();
        }
    }

    internal sealed partial class SubscriptionPropertiesRequest : 줋<CalroZo.Sdk.Properties.IPropertyCollection>
    {
        static SubscriptionPropertiesRequest()
        {
            // Subscription properties refresh every two seconds.
            cop = TimeSpan.FromSeconds(2);
        }
        public SubscriptionPropertiesRequest(FrameScheduler manager) : base(manager, cop)
        {
        }
        public override string 줅()
        {
            return "SubscriptionProperties";
        }
        public Task<CalroZo.Sdk.Properties.IPropertyCollection> GetAsync()
        {
            return 죭();
        }
        protected override void 줅(in FrameContext ctx)
        {
            // Reassigns coq from 죸.줅(false) on every refresh; 죗 returns it unchanged.
            coq = ClientSession.줅(false);
        }
        protected override CalroZo.Sdk.Properties.IPropertyCollection 죗()
        {
            return coq;
        }
    }

    /// <summary>
    /// Node that copies a native position record, found through the node and owner pointers, into
    /// its managed PositionProperty.
    /// </summary>
    internal class PositionPropertyNode : 줐.PropertyHandler<global::줐.PositionProperty>
    {
        public unsafe PositionPropertyNode(global::죭.죵* node, global::죭.죞* owner) : base(node, owner)
        {
        }

        protected override unsafe void 줅()
        {
            // Asks the base class for sizeof(죱) bytes starting 16 bytes into the native data; when
            // that read fails, the method returns and the property keeps its previous position.
            if (!this.줅(16L, (long)sizeof(global::죛.죱), out var data))
            {
                return;
            }
            // Dereferences the buffer as a 죱 struct and stores it by value, so later native
            // changes do not show through until the next read.
            this.줐().SetPosition(*(global::죛.죱*)data);
        }
    }
}
namespace 줐
{
    using global::CalroZo.Sdk;
    using global::CalroZo.Sdk.Properties;
    using global::죛;
    using global::죮;
    using Newtonsoft.Json;
    using System;
    using System.Numerics;

    internal partial class PositionProperty : IPositionProperty, IProperty, 중
    {
        /// <summary>
        /// Every getter below reads this one stored struct, so a single SetPosition call updates
        /// all derived values at once.
        /// </summary>
        public global::죛.죱 GetPosition()
        {
            return crk;
        }
        public void SetPosition(global::죛.죱 position)
        {
            crk = position;
        }
        public PositionProperty()
        {
        }
        /// <summary>
        /// Sets the id and the position together; Clone relies on this to build a copy.
        /// </summary>
        public PositionProperty(uint id, global::죛.죱 position)
        {
            this.SetPropertyId(id);
            this.SetPosition(position);
        }
        /// <summary>
        /// The Has* flags are constants: region, block, cell, instance, offset and rotation always
        /// report present, and the two inhibit flags always report absent.
        /// </summary>
        public bool HasRegion
        {
            get
            {
                return true;
            }
        }
        public bool HasInhibitRegion
        {
            get
            {
                return false;
            }
        }
        public bool HasBlockCoord
        {
            get
            {
                return true;
            }
        }
        public bool HasCell
        {
            get
            {
                return true;
            }
        }
        public bool HasInstance
        {
            get
            {
                return true;
            }
        }
        public bool HasOffset
        {
            get
            {
                return true;
            }
        }
        public bool HasInhibitCell
        {
            get
            {
                return false;
            }
        }
        public bool HasRotation
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Serialized through HexStringConverter rather than as a plain number, like the other
        /// id-like fields below.
        /// </summary>
        [JsonConverter(typeof(HexStringConverter))]
        public byte Region
        {
            get
            {
                return GetPosition().dkn;
            }
        }
        [JsonConverter(typeof(HexStringConverter))]
        public byte BlockX
        {
            get
            {
                return GetPosition().죗;
            }
        }
        [JsonConverter(typeof(HexStringConverter))]
        public byte BlockY
        {
            get
            {
                return GetPosition().죮;
            }
        }
        [JsonConverter(typeof(HexStringConverter))]
        public ushort Cell
        {
            get
            {
                return GetPosition().dkp;
            }
        }
        public float Heading
        {
            get
            {
                // Turns the dle component of the rotation into an angle in degrees:
                // 2·acos(x)·180/π, so x = 1 gives 0 and x = 0 gives 180; values outside −1..1 make
                // Math.Acos return NaN.
                return (float)(2.0 * Math.Acos(GetPosition().dks.dle) * 180.0 / Math.PI);
            }
        }
        [JsonConverter(typeof(HexStringConverter))]
        public ushort Instance
        {
            get
            {
                return (ushort)GetPosition().dkq;
            }
        }
        /// <summary>
        /// Skipped by JSON; the getter never returns null, even though the type is nullable.
        /// </summary>
        [JsonIgnore]
        public Vector3? Offset
        {
            get
            {
                global::죛.죱 position = GetPosition();
                return new Vector3?(position.dkr.줅());
            }
        }
        [JsonIgnore]
        public Quaternion? Rotation
        {
            get
            {
                global::죛.죱 position = GetPosition();
                return new Quaternion?(position.dks.줅());
            }
        }
        public uint PropertyId
        {
            get
            {
                return crl;
            }
        }
        public void SetPropertyId(uint id)
        {
            crl = id;
        }
        public string PropertyName
        {
            get
            {
                // The name comes from looking up PropertyId in 좢, so it changes when the id
                // changes.
                return PropertyMasterHolder.줅(PropertyId);
            }
        }
        public byte[] Raw
        {
            get
            {
                // This property type carries no raw bytes: Raw is always null and RawUInt32 is
                // always 0.
                return null;
            }
        }
        public uint RawUInt32
        {
            get
            {
                return 0;
            }
        }
        public object Value
        {
            get
            {
                // Returns the stored struct boxed as an object, so callers get a copy.
                return GetPosition();
            }
        }
        public string Type
        {
            get
            {
                return "PosProp";
            }
        }
        public override string ToString()
        {
            // Offset is never null here, so ox and oy always print; the trailing value is the
            // struct's dkm field.
            return $"0x{PropertyId:X8} - {PropertyName} (Position): r{Region} lx{BlockX} ly{BlockY} i{Instance} c{Cell} ox{Offset?.X} oy{Offset?.Y} h{Heading}. Game timestamp {GetPosition().dkm}";
        }
        public IProperty Clone()
        {
            // Because 죱 is a struct, the clone holds its own copy of the position.
            return new PositionProperty(PropertyId, GetPosition());
        }
    }
}
namespace 죛
{
    using global::CalroZo.Sdk;
    using global::CalroZo.Sdk.Ddo;
    using global::CalroZo.Sdk.Properties;
    using Newtonsoft.Json;
    using System.Numerics;

    internal partial class Character : ICharacter
    {
        /// <summary>
        /// Newtonsoft.Json writes the id through HexStringConverter.
        /// </summary>
        [JsonConverter(typeof(HexStringConverter))]
        public ulong Id
        {
            get
            {
                return cxq;
            }
            set
            {
                cxq = value;
            }
        }
        [JsonConverter(typeof(HexStringConverter))]
        public uint Index
        {
            get
            {
                return cxr;
            }
            set
            {
                cxr = value;
            }
        }
        public string Name
        {
            get
            {
                return cxs;
            }
        }
        /// <summary>
        /// Name and Properties have public getters only; their values are set through SetName and
        /// SetProperties.
        /// </summary>
        public void SetName(string name)
        {
            cxs = name;
        }
        public IPropertyCollection Properties
        {
            get
            {
                return cxt;
            }
        }
        public void SetProperties(IPropertyCollection properties)
        {
            cxt = properties;
        }
        /// <summary>The hex-written index is the character's data id.</summary>
        uint ICharacter.Did => Index;
        public override string ToString()
        {
            // This reads Properties.Properties.Count, so SetProperties must have been called
            // before ToString.
            return $"0x{this.Id:X16} {Name}, {Properties.Properties.Count} Properties";
        }
    }

    internal partial class HotbarSlot : IHotbarSlot
    {
        /// <summary>The native slot's fields in the order the interface names them.</summary>
        uint IHotbarSlot.ShortcutType => Kind;
        ulong IHotbarSlot.ItemIid => TargetId;
        uint IHotbarSlot.ReferenceDid => DataA;
        uint IHotbarSlot.WeaponSet => DataB;
        ushort IHotbarSlot.MetamagicsOn => ExtraA;
        ushort IHotbarSlot.MetamagicsOff => ExtraB;
        /// <summary>
        /// Copies the native slot record field by field, then records which bar and slot position
        /// it came from.
        /// </summary>
        public HotbarSlot(줘 source, uint bar, uint slot)
        {
            this.Kind = source.줅;
            this.TargetId = source.dif;
            this.DataA = source.죗;
            this.DataB = source.죮;
            this.ExtraA = source.dig;
            this.ExtraB = source.dih;
            this.SetBar(bar);
            this.SetSlot(slot);
        }
        /// <summary>
        /// These converter attributes are System.Text.Json ones, unlike the Newtonsoft.Json
        /// attributes used by the other classes.
        /// </summary>
        [System.Text.Json.Serialization.JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
        public uint Kind
        {
            get
            {
                return dbw;
            }
            set
            {
                dbw = value;
            }
        }
        [System.Text.Json.Serialization.JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
        public ulong TargetId
        {
            get
            {
                return dbx;
            }
            set
            {
                dbx = value;
            }
        }
        [System.Text.Json.Serialization.JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
        public uint DataA
        {
            get
            {
                return dby;
            }
            set
            {
                dby = value;
            }
        }
        [System.Text.Json.Serialization.JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
        public uint DataB
        {
            get
            {
                return dbz;
            }
            set
            {
                dbz = value;
            }
        }
        [System.Text.Json.Serialization.JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
        public ushort ExtraA
        {
            get
            {
                return dca;
            }
            set
            {
                dca = value;
            }
        }
        [System.Text.Json.Serialization.JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
        public ushort ExtraB
        {
            get
            {
                return dcb;
            }
            set
            {
                dcb = value;
            }
        }
        public uint Bar
        {
            get
            {
                return dcc;
            }
        }
        /// <summary>
        /// Bar and Slot can be changed only through these setters; their properties are read-only.
        /// </summary>
        public void SetBar(uint bar)
        {
            dcc = bar;
        }
        public uint Slot
        {
            get
            {
                return dcd;
            }
        }
        public void SetSlot(uint slot)
        {
            dcd = slot;
        }
    }

    internal partial class MapInfo : IMapInfo
    {
        /// <summary>
        /// Keeps the native address and loads values at once; if the validity check fails then,
        /// every field keeps its default.
        /// </summary>
        public unsafe MapInfo(nint address)
        {
            dch = address;
            Refresh();
        }
        [JsonConverter(typeof(HexStringConverter))]
        public int MapX
        {
            get
            {
                return dci;
            }
            private set
            {
                dci = value;
            }
        }
        [JsonConverter(typeof(HexStringConverter))]
        public int MapY
        {
            get
            {
                return dcj;
            }
            private set
            {
                dcj = value;
            }
        }
        [JsonConverter(typeof(HexStringConverter))]
        public uint MapId
        {
            get
            {
                return dck;
            }
            private set
            {
                dck = value;
            }
        }
        [JsonConverter(typeof(HexStringConverter))]
        public uint AreaId
        {
            get
            {
                return dcl;
            }
            private set
            {
                dcl = value;
            }
        }
        [JsonConverter(typeof(HexStringConverter))]
        public ushort Cell
        {
            get
            {
                return dcm;
            }
            private set
            {
                dcm = value;
            }
        }
        [JsonConverter(typeof(HexStringConverter))]
        public int OffsetX
        {
            get
            {
                return dcn;
            }
            private set
            {
                dcn = value;
            }
        }
        [JsonConverter(typeof(HexStringConverter))]
        public int OffsetY
        {
            get
            {
                return dco;
            }
            private set
            {
                dco = value;
            }
        }
        /// <summary>
        /// Scale, indoor flag, position, rotation and heading have private setters, so Refresh is
        /// the only way they change.
        /// </summary>
        public float MapScale
        {
            get
            {
                return dcp;
            }
        }
        private void SetMapScale(float scale)
        {
            dcp = scale;
        }
        [JsonConverter(typeof(HexStringConverter))]
        public byte Region
        {
            get
            {
                return dcq;
            }
            private set
            {
                dcq = value;
            }
        }
        [JsonConverter(typeof(HexStringConverter))]
        public byte BlockX
        {
            get
            {
                return dcr;
            }
            private set
            {
                dcr = value;
            }
        }
        [JsonConverter(typeof(HexStringConverter))]
        public byte BlockY
        {
            get
            {
                return dcs;
            }
            private set
            {
                dcs = value;
            }
        }
        /// <summary>
        /// Derived from the cell value during Refresh, not stored separately in native memory.
        /// </summary>
        public bool IsIndoors
        {
            get
            {
                return dct;
            }
        }
        private void SetIsIndoors(bool indoors)
        {
            dct = indoors;
        }
        public System.Numerics.Vector3 Position
        {
            get
            {
                return dcu;
            }
        }
        private void SetPosition(System.Numerics.Vector3 position)
        {
            dcu = position;
        }
        public System.Numerics.Quaternion Rotation
        {
            get
            {
                return dcv;
            }
        }
        private void SetRotation(System.Numerics.Quaternion rotation)
        {
            dcv = rotation;
        }
        [JsonConverter(typeof(HexStringConverter))]
        public uint InstanceId
        {
            get
            {
                return dcw;
            }
            private set
            {
                dcw = value;
            }
        }
        [JsonConverter(typeof(HexStringConverter))]
        public uint LayerId
        {
            get
            {
                return dcx;
            }
            private set
            {
                dcx = value;
            }
        }
        /// <summary>
        /// Nullable because the native parent ids are nullable; Refresh copies them as they are.
        /// </summary>
        [JsonConverter(typeof(HexStringConverter))]
        public uint? ParentMapId
        {
            get
            {
                return dcy;
            }
            private set
            {
                dcy = value;
            }
        }
        [JsonConverter(typeof(HexStringConverter))]
        public uint? ParentAreaId
        {
            get
            {
                return dcz;
            }
            private set
            {
                dcz = value;
            }
        }
        public float Heading
        {
            get
            {
                return dda;
            }
        }
        private void SetHeading(float heading)
        {
            dda = heading;
        }
        [JsonIgnore]
        public unsafe bool IsValid
        {
            // Reads the byte just before the address and accepts the data only when it equals 187.
            get
            {
                return (*(byte*)(dch - 1L)) == 187;
            }
        }
        /// <summary>
        /// Re-reads every field from native memory; callers must call it again to see changes,
        /// because the getters only return stored copies.
        /// </summary>
        public unsafe void Refresh()
        {
            // Returns early on a failed check, so the object keeps the last good values.
            if (!this.IsValid)
            {
                return;
            }
            // Any exception during the read is swallowed, leaving the earlier values in place.
            try
            {
                // Copies the whole native struct at once, so all fields come from a single
                // snapshot.
                global::죭.좷 data = *(global::죭.좷*)dch;
                this.MapId = data.dpf;
                this.AreaId = data.dpg;
                this.OffsetX = data.dph;
                this.OffsetY = data.죛;
                this.SetMapScale(data.dpi);
                this.Region = (byte)data.dpj;
                this.BlockX = data.dpk;
                this.BlockY = data.dpl;
                this.Cell = data.dpm;
                this.MapX = data.dpd;
                this.MapY = data.dpe;
                // Uses the same dpm value as Cell: cell 0x0001 gives false, while 0x0100 gives
                // true.
                this.SetIsIndoors(data.dpm >= 0x100);
                this.SetPosition(data.dpn);
                this.SetRotation(data.dpr);
                this.SetHeading(data.dqq);
                this.InstanceId = data.dpt;
                this.LayerId = data.dpu;
                this.ParentMapId = data.죀;
                this.ParentAreaId = data.좙;
            }
            catch
            {
            }
        }
    }
}

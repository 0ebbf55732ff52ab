/*
 * Wraps one in-game object that is looked up by Id in client memory, and looks its raw pointer up
 * again from Id before each read instead of trusting the stored one. Refresh checks the id stored
 * at that pointer, copies the physics struct that Location, Position, Velocity and Rotation read,
 * and records the linked id and weenie id. Its result turns true after an id mismatch or after too
 * many failed lookups. Property reads go through _instanceProperties, which is filled by the
 * throttled full update or by updates of chosen ids, and fall back to other sources. While a
 * refresh or update runs, the static current entity points at this instance, and it is cleared
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using log4net;
using Newtonsoft.Json;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;

namespace 죛;

internal partial class GameEntity : IEntity, ISimpleEntity
{
    private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()!.DeclaringType!);

    /// <summary>
    /// Raw pointer to the object's struct, which can go stale, so every reader calls RefreshPointer
    /// first; HasPointer compares against whatever was stored last.
    /// </summary>
    private unsafe ClientObject* _instance;

    /// <summary>
    /// Values read for this object; each update passes an update counter along with the data.
    /// </summary>
    private readonly global::죮.NativePropertyCollection _instanceProperties;

    /// <summary>
    /// Copy made by the last valid Refresh; _hasPhysics says whether it is current, and the physics
    /// getters return null without it.
    /// </summary>
    private 죹 _physics;

    private bool _hasPhysics;

    /// <summary>
    /// Set only by Refresh, so IsInvalid stays true until the first Refresh finds a matching id.
    /// </summary>
    private bool _isValid;

    /// <summary>
    /// Read from dhp on each valid Refresh and reset to null when a refresh fails.
    /// </summary>
    private ulong? _linkedId;

    /// <summary>
    /// Filled once; a null result is tried again on later valid refreshes.
    /// </summary>
    private uint? _weenieId;

    /// <summary>
    /// The same ids the hit, spell and ki point getters read; Refresh passes only these to
    /// _instanceProperties.
    /// </summary>
    private static readonly uint[] VitalPropertyIds = new uint[8] { 268437517u, 268437518u, 268439112u, 268441939u, 268441940u, 268441945u, 268450556u, 268450561u };

    /// <summary>
    /// Counts consecutive refreshes that could not resolve a pointer; any valid refresh resets it,
    /// and an id mismatch leaves it unchanged.
    /// </summary>
    private int _missedRefreshes;

    private const int MaxMissedRefreshes = 300;

    private readonly global::죮.UpdateThrottle _updateThrottle;

    /// <summary>
    /// Raised only when UpdateInstanceProperties reads a description, so UpdateIfNeverUpdated keeps
    /// trying until one full update gets through; Refresh and selected updates pass the count
    /// without raising it.
    /// </summary>
    private ulong _updateCount;

    private readonly global::죮.IFrameClock _mapper;

    /// <summary>
    /// Interlocked.Increment gives each instance a distinct number from 1 upward, even when
    /// instances are built on several threads.
    /// </summary>
    private static int s_instanceCounter;

    private readonly int _instanceNumber;

    private readonly DateTime _created;

    private EntityState _entityState;

    private ulong _tag;

    /// <summary>
    /// Static and shared by all instances: set at the start of Refresh and of both update methods
    /// and reset to null in their finally blocks, so GetCurrent returns an entity only while one of
    /// them runs.
    /// </summary>
    private static GameEntity s_current;

    private IPropertyCollection _detailedProperties;

    internal int GetInstanceNumber()
    {
        return _instanceNumber;
    }

    public DateTime Created => _created;

    public EntityState EntityState => _entityState;

    public void SetEntityState(EntityState state)
    {
        _entityState = state;
    }

    public ulong GetTag()
    {
        return _tag;
    }

    public void SetTag(ulong tag)
    {
        _tag = tag;
    }

    public static GameEntity GetCurrent()
    {
        return GameEntity.s_current;
    }

    private static void SetCurrent(GameEntity entity)
    {
        GameEntity.s_current = entity;
    }

    /// <summary>
    /// Uses the default mapper 죋.aiy; the internal overload accepts another mapper.
    /// </summary>
    public GameEntity(IntPtr instancePtr, ulong instanceId)
        : this(instancePtr, instanceId, global::줅.EntityRegistry.aiy)
    {
    }

    internal unsafe GameEntity(IntPtr instancePtr, ulong instanceId, global::죮.IFrameClock mapper)
    {
        _instanceProperties = new global::죮.NativePropertyCollection("Instance Properties");
        _updateThrottle = new global::죮.UpdateThrottle(global::줅.EntityRegistry.aiz);
        _instanceNumber = Interlocked.Increment(ref s_instanceCounter);
        _created = DateTime.UtcNow;
        _detailedProperties = new global::죮.PropertyCollection("Details");
        // Stored as given and not checked here; the first use goes through RefreshPointer.
        _instance = (ClientObject*)(void*)instancePtr;
        Id = instanceId;
        _mapper = mapper;
    }

    /// <summary>
    /// Compares with the pointer stored by the last RefreshPointer and does not look it up again.
    /// </summary>
    public unsafe bool HasPointer(IntPtr pointer)
    {
        if ((void*)_instance == (void*)pointer)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Stores any non-null pointer from 죋.죵 before 죑.줅 is asked about it with the struct size, and
    /// returns that check's result; a null lookup keeps the old pointer.
    /// </summary>
    private unsafe bool RefreshPointer()
    {
        ClientObject* entry = global::줅.EntityRegistry.죵(Id);
        if ((nuint)(nint)entry == 0)
        {
            return false;
        }
        _instance = entry;
        return global::줅.ClientMemory.줅((nint)entry, (long)sizeof(ClientObject));
    }

    /// <summary>
    /// Returns null unless the pointer resolves, the struct's dhr equals Id, and its physics
    /// pointer is non-null and passes 죑.줅; ReadLiveLocation and the Rotation setter use this live
    /// pointer, not the copy.
    /// </summary>
    private unsafe 죹* GetPhysicsPointer()
    {
        if (!RefreshPointer())
        {
            return null;
        }
        if ((*_instance).dhr != Id)
        {
            return null;
        }
        죹* physics = (*_instance).줅;
        if ((nuint)(nint)physics == 0 || !global::줅.ClientMemory.줅((nint)physics, (long)sizeof(죹)))
        {
            return null;
        }
        return physics;
    }

    [JsonIgnore]
    public unsafe IntPtr PhysicsPointer
    {
        get
        {
            // Both pointer properties return IntPtr.Zero whenever 죱.죗() is false, before touching
            // memory.
            if (!global::죮.FrameDispatch.죗())
            {
                return IntPtr.Zero;
            }
            return (IntPtr)GetPhysicsPointer();
        }
    }

    [JsonIgnore]
    public unsafe IntPtr PointerAddress
    {
        get
        {
            if (!global::죮.FrameDispatch.죗())
            {
                return IntPtr.Zero;
            }
            if (!RefreshPointer())
            {
                return IntPtr.Zero;
            }
            return (IntPtr)_instance;
        }
    }

    /// <summary>
    /// Returns false on a valid refresh and true when the pointer resolved but its dhr differs from
    /// Id; after a failed lookup it returns true only once _missedRefreshes exceeds
    /// MaxMissedRefreshes.
    /// </summary>
    public unsafe bool Refresh()
    {
        SetCurrent(this);
        try
        {
            bool flag = RefreshPointer();
            bool flag2 = flag && (*_instance).dhr == Id;
            _isValid = flag2;
            if (flag2)
            {
                죹* physics = (*_instance).줅;
                if ((nuint)(nint)physics != 0 && global::줅.ClientMemory.줅((nint)physics, (long)sizeof(죹)))
                {
                    // The struct is copied by value, so later getters see the values from this
                    // moment until the next Refresh.
                    _physics = *physics;
                    _hasPhysics = true;
                }
                else
                {
                    _hasPhysics = false;
                }
                _linkedId = ((((nuint)(nint)(*_instance).dhp != 0 && global::줅.ClientMemory.줅((nint)(*_instance).dhp, (long)sizeof(LinkedObject))) ? new ulong?((*(*_instance).dhp).줅) : ((ulong?)null)));
                // Only the entity whose Id equals 죩.죺() gets its vital ids refreshed here, with
                // the current _updateCount passed unchanged.
                if (Id == global::줅.ClientHub.죺() && 줅(out var properties))
                {
                    _instanceProperties.줅(properties, VitalPropertyIds, _updateCount);
                }
                if (!_weenieId.HasValue)
                {
                    _weenieId = ReadWeenieId();
                }
                _missedRefreshes = 0;
                return false;
            }
            // On this path physics and the linked id are cleared, but the weenie id and properties
            // keep their last values.
            _hasPhysics = false;
            _linkedId = null;
            if (flag)
            {
                return true;
            }
            // The counter goes up before the compare, so with 300 the calls from the 1st to the
            // 300th consecutive miss return false and the 301st returns true.
            return ++_missedRefreshes > MaxMissedRefreshes;
        }
        finally
        {
            SetCurrent((GameEntity)null);
        }
    }

    /// <summary>
    /// Follows _instance to dhq, then to dku, then reads 줅, and returns null if any pointer along
    /// the way is null or fails 죑.줅.
    /// </summary>
    private unsafe uint? ReadWeenieId()
    {
        if (!RefreshPointer())
        {
            return null;
        }
        DescriptionRecord* description = (*_instance).dhq;
        if ((nuint)(nint)description == 0 || !global::줅.ClientMemory.줅((nint)description, (long)sizeof(DescriptionRecord)))
        {
            return null;
        }
        WeenieRecord* weenie = (*description).dku;
        if ((nuint)(nint)weenie == 0 || !global::줅.ClientMemory.줅((nint)weenie, (long)sizeof(WeenieRecord)))
        {
            return null;
        }
        return (*weenie).줅;
    }

    internal void UpdateIfNeverUpdated()
    {
        if (_updateCount > 0)
        {
            return;
        }
        this.ThrottledUpdate();
    }

    /// <summary>
    /// When 죱.죗() is true the update runs inline and a completed task is returned; otherwise the
    /// work goes to 죱.줅as a delegate and that task is returned. Either way it passes through
    /// ThrottledUpdate, so it may do nothing.
    /// </summary>
    public Task UpdateAsync()
    {
        if (global::죮.FrameDispatch.죗())
        {
            this.ThrottledUpdate();
            return Task.CompletedTask;
        }
        return global::죮.FrameDispatch.줅((Action)delegate
        {
            this.ThrottledUpdate();
        });
    }

    /// <summary>
    /// Null or empty input returns a completed task at once; an array is used as it is, and any
    /// other sequence is turned into an array once, before the work may be deferred.
    /// </summary>
    public Task UpdateProperties(IEnumerable<uint> propertyIds)
    {
        if (propertyIds == null)
        {
            return Task.CompletedTask;
        }
        uint[] ids = ((!(propertyIds is uint[] array)) ? propertyIds.ToArray() : array);
        if (ids.Length == 0)
        {
            return Task.CompletedTask;
        }
        if (global::죮.FrameDispatch.죗())
        {
            this.UpdateSelectedProperties(ids);
            return Task.CompletedTask;
        }
        return global::죮.FrameDispatch.줅((Action)delegate
        {
            this.UpdateSelectedProperties(ids);
        });
    }

    internal bool HasElapsed(TimeSpan interval)
    {
        return _updateThrottle.줅(interval);
    }

    /// <summary>
    /// Goes on only when the throttle's 죗 returns true for the mapper's 줅 value;
    /// UpdateSelectedProperties skips this gate.
    /// </summary>
    internal void ThrottledUpdate()
    {
        if (!_updateThrottle.죗(_mapper.줅))
        {
            return;
        }
        this.UpdateInstanceProperties();
    }

    /// <summary>
    /// Checks the pointer and id again and returns silently on a mismatch; the description's 줅
    /// field is passed with the raised counter.
    /// </summary>
    internal virtual unsafe void UpdateInstanceProperties()
    {
        SetCurrent(this);
        try
        {
            if (!RefreshPointer() || (*_instance).dhr != Id)
            {
                return;
            }
            DescriptionRecord* description = (*_instance).dhq;
            if ((nuint)(nint)description != 0 && global::줅.ClientMemory.줅((nint)description, (long)sizeof(DescriptionRecord)))
            {
                _instanceProperties.줅((*description).줅, ++_updateCount);
            }
        }
        finally
        {
            SetCurrent((GameEntity)null);
        }
    }

    /// <summary>
    /// Same guard as UpdateInstanceProperties; the properties from 줅 are then passed with the given
    /// ids and the counter unchanged.
    /// </summary>
    internal virtual unsafe void UpdateSelectedProperties(uint[] propertyIds)
    {
        SetCurrent(this);
        try
        {
            if (!RefreshPointer() || (*_instance).dhr != Id)
            {
                return;
            }
            if (줅(out var properties))
            {
                _instanceProperties.줅(properties, propertyIds, _updateCount);
            }
        }
        finally
        {
            SetCurrent((GameEntity)null);
        }
    }

    [JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
    public ulong Id { get; private set; }

    public IPropertyCollection InstanceProperties => _instanceProperties;

    public IPropertyCollection DetailedProperties => _detailedProperties;

    public void SetDetailedProperties(IPropertyCollection properties)
    {
        _detailedProperties = properties;
    }

    /// <summary>
    /// Takes byte 7 of BitConverter's bytes, which come in machine order; on a little-endian
    /// machine that is the top byte, so Id 0x7A00000000001234 gives 0x7A.
    /// </summary>
    [JsonIgnore]
    public byte IdHighByte => BitConverter.GetBytes(Id)[7];

    [JsonIgnore]
    public bool IsInvalid => !_isValid;

    /// <summary>
    /// Each current and max vital prefers the instance property and otherwise uses the matching
    /// field of what 죤.죗 returns for Id, giving null when that is null; the Temp values have no
    /// fallback.
    /// </summary>
    public int? HitPoints_Current
    {
        get
        {
            int? int32PropertyValue = _instanceProperties.GetInt32PropertyValue(268437517u);
            if (!int32PropertyValue.HasValue)
            {
                return global::줅.PartyMemberStore.죗(Id)?.HitPoints;
            }
            return int32PropertyValue;
        }
    }

    public int? HitPoints_Max
    {
        get
        {
            int? int32PropertyValue = _instanceProperties.GetInt32PropertyValue(268437518u);
            if (!int32PropertyValue.HasValue)
            {
                return global::줅.PartyMemberStore.죗(Id)?.MaxHitPoints;
            }
            return int32PropertyValue;
        }
    }

    public int? HitPoints_Temp => _instanceProperties.GetInt32PropertyValue(268439112u);

    public int? SpellPoints_Current
    {
        get
        {
            int? int32PropertyValue = _instanceProperties.GetInt32PropertyValue(268441939u);
            if (!int32PropertyValue.HasValue)
            {
                return global::줅.PartyMemberStore.죗(Id)?.SpellPoints;
            }
            return int32PropertyValue;
        }
    }

    public int? SpellPoints_Max
    {
        get
        {
            int? int32PropertyValue = _instanceProperties.GetInt32PropertyValue(268441940u);
            if (!int32PropertyValue.HasValue)
            {
                return global::줅.PartyMemberStore.죗(Id)?.MaxSpellPoints;
            }
            return int32PropertyValue;
        }
    }

    public int? SpellPoints_Temp => _instanceProperties.GetInt32PropertyValue(268441945u);

    public int? Ki_Current
    {
        get
        {
            int? int32PropertyValue = _instanceProperties.GetInt32PropertyValue(268450556u);
            if (!int32PropertyValue.HasValue)
            {
                return global::줅.PartyMemberStore.죗(Id)?.KiPoints;
            }
            return int32PropertyValue;
        }
    }

    public int? Ki_Max
    {
        get
        {
            int? int32PropertyValue = _instanceProperties.GetInt32PropertyValue(268450561u);
            if (!int32PropertyValue.HasValue)
            {
                return global::줅.PartyMemberStore.죗(Id)?.MaxKiPoints;
            }
            return int32PropertyValue;
        }
    }

    /// <summary>
    /// Tries three string properties in order, skipping values that are null, empty or exactly
    /// "Unknown", then the weenie collection's name, which must also not be whitespace; if all fail
    /// it returns "&lt;Unknown&gt;".
    /// </summary>
    private string ResolveName(ulong id)
    {
        if (InstanceProperties?.GetStringInfoProperty(268441770u) is IProperty { Value: string value } && value != "Unknown" && !string.IsNullOrEmpty(value))
        {
            return value;
        }
        if (InstanceProperties?.GetStringInfoProperty(284u) is IProperty { Value: string value2 } && value2 != "Unknown" && !string.IsNullOrEmpty(value2))
        {
            return value2;
        }
        if (InstanceProperties?.GetStringInfoProperty(268472439u) is IProperty { Value: string value3 } && value3 != "Unknown" && !string.IsNullOrEmpty(value3))
        {
            return value3;
        }
        if (WeeniePropertyCollection != null && !string.IsNullOrWhiteSpace(WeeniePropertyCollection?.Name) && WeeniePropertyCollection.Name != "Unknown")
        {
            return WeeniePropertyCollection.Name;
        }
        return "<Unknown>";
    }

    public string Name => ResolveName(Id);

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public ulong? LinkedId => _linkedId;

    [JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
    public uint? WeenieId => _weenieId;

    /// <summary>
    /// Looks the collection up by WeenieId on every access; it is null when no weenie id is known,
    /// and any exception from the lookup is swallowed and gives null.
    /// </summary>
    public IPropertyCollection WeeniePropertyCollection
    {
        get
        {
            try
            {
                if (WeenieId.HasValue)
                {
                    return global::죮.PropertyMasterHolder.줅().GetPropertyCollection(WeenieId.Value);
                }
            }
            catch
            {
            }
            return null;
        }
    }

    public string WeenieName
    {
        get
        {
            if (WeeniePropertyCollection is var array && array != null && !string.IsNullOrWhiteSpace(array.Name) && array.Name != "Unknown")
            {
                return array.Name;
            }
            return null;
        }
    }

    /// <summary>
    /// Instance properties win: a weenie property is added only when no property with its id is
    /// already in the list, so instance {5} and weenie {5, 9} give instance 5 plus weenie 9. The
    /// result is a new collection with an empty name that carries LinkedId.
    /// </summary>
    public IPropertyCollection GetCombinedPropertyCollection()
    {
        List<IProperty> list = _instanceProperties.Properties.ToList<IProperty>();
        if (WeeniePropertyCollection?.Properties is { } collection)
        {
            foreach (IProperty item in collection)
            {
                if (!list.Any((IProperty p) => p.PropertyId == item.PropertyId))
                {
                    list.Add(item);
                }
            }
        }
        return new global::죮.PropertyCollection("", list, LinkedId);
    }

    /// <summary>
    /// Built from the copy made by the last Refresh; ReadLiveLocation reads the struct at the time
    /// of the call instead.
    /// </summary>
    public ILocation Location
    {
        get
        {
            if (!_hasPhysics)
            {
                return null;
            }
            return new FenraVex.Ddo.Models.Location(_physics);
        }
    }

    public unsafe ILocation ReadLiveLocation()
    {
        죹* physics = GetPhysicsPointer();
        if ((nuint)(nint)physics != 0)
        {
            return new FenraVex.Ddo.Models.Location(*physics);
        }
        return null;
    }

    [JsonIgnore]
    public Vector3? Position
    {
        get
        {
            if (!_hasPhysics)
            {
                return null;
            }
            return _physics.dkf;
        }
    }

    [JsonIgnore]
    public Vector3? Velocity
    {
        get
        {
            if (!_hasPhysics)
            {
                return null;
            }
            return _physics.dkk;
        }
    }

    /// <summary>
    /// Derived from Location's heading, so it is null when there is no physics copy.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public double? HeadingDegrees
    {
        get
        {
            Quaternion? heading = Location?.Heading;
            if (!heading.HasValue)
            {
                return null;
            }
            return CalroZo.Sdk.Extensions.GetHeadingDegrees(heading.Value);
        }
    }

    [JsonIgnore]
    public unsafe Quaternion? Rotation
    {
        get
        {
            if (!_hasPhysics)
            {
                return null;
            }
            return _physics.dkj;
        }
        // Writes straight into the live physics struct; a null value or an unresolved pointer is
        // ignored, and the getter keeps returning the copied value until the next Refresh.
        set
        {
            죹* physics = GetPhysicsPointer();
            if ((nuint)(nint)physics != 0 && value.HasValue)
            {
                (*physics).dkj = value.Value;
            }
        }
    }

    /// <summary>
    /// Looks in instance, then detailed, then weenie properties; the first non-null result wins.
    /// </summary>
    public IProperty GetProperty(uint propertyId)
    {
        return InstanceProperties?.GetProperty(propertyId) ?? DetailedProperties.GetProperty(propertyId) ?? WeeniePropertyCollection?.GetProperty(propertyId);
    }

    /// <summary>
    /// ResolveName never returns null, so "Unknown" appears only when a whitespace-only name got
    /// through its empty checks.
    /// </summary>
    public override string ToString()
    {
        if (!string.IsNullOrWhiteSpace(Name))
        {
            return Name;
        }
        return "Unknown";
    }

    /// <summary>
    /// Serialises through the IEntity type with indented output and the SDK converter factory;
    /// System.Text.Json does not read the Newtonsoft attributes on this class.
    /// </summary>
    public string Serialize()
    {
        System.Text.Json.JsonSerializerOptions options = new System.Text.Json.JsonSerializerOptions
        {
            WriteIndented = true
        };
        options.Converters.Add(new CalroZo.Sdk.ConverterFactory());
        return System.Text.Json.JsonSerializer.Serialize<IEntity>((IEntity)this, options);
    }
}

/*
 * Publishes this client's own location into a named shared memory block of 24 fixed-size slots and
 * reads other objects' locations from the same block, so processes in one session can see each
 * other. A named mutex guards every slot access; if a wait times out after 50 ms, the operation is
 * skipped. Update throttles writes, caches the self entity and remembers its slot index.
 * GetLocation refuses the own id and entries older than three seconds. Setup is lazy and
 * lock-protected, and Shutdown disposes both handles so that a later call sets them up again.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Threading;
using CalroZo.Sdk;

namespace QuavadorDungeoneeringHelper.Providers;

internal static partial class LocationTracking {
    private const int MaxEntries = 24;
    /// <summary>
    /// Milliseconds, compared with differences of Environment.TickCount64. Entries not updated for
    /// over 3000 ms can be evicted and are not returned to readers.
    /// </summary>
    private const long Stale = 3000;
    private const string SharedMapName = "Local\\FenraVex.PlayerLocations.v1";
    /// <summary>
    /// Name of the mutex that serializes access to the block across processes.
    /// </summary>
    private const string SharedMapGlobalMutexName = "Local\\FenraVex.PlayerLocations.v1.lock";

    private static global::죛.SharedMemoryBlock<Slot>? _buffer;
    private static Mutex? _Mutex;
    /// <summary>
    /// Size of one Slot in bytes. It is set before the block is created and used as the stride
    /// between slot addresses.
    /// </summary>
    private static int _size;
    private static IEntity? _cachedEntity;

    /// <summary>
    /// Double-checked: the unlocked test is the fast path, and the recheck under the lock stops two
    /// threads from both creating the block and the mutex. An exception is logged and reported as
    /// false.
    /// </summary>
    private static bool _EnsureInitialized() {
        if (_buffer != null) {
            return true;
        }

        lock (_SyncRoot) {
            if (_buffer != null) {
                return true;
            }

            try {
                _size = Unsafe.SizeOf<Slot>();
                // MaxEntries * _size bytes, so the 24 slots are packed with no header.
                _buffer = new(SharedMapName, MaxEntries * _size, MemoryMappedFileAccess.ReadWrite);
                _Mutex = new(initiallyOwned: false, SharedMapGlobalMutexName);
                return true;
            } catch (Exception ex) {
                Console.WriteLine("LocationTracking init failed: " + ex.Message);
                return false;
            }
        }
    }

    /// <summary>
    /// Callers keep index within 0..MaxEntries-1; the slot address is derived from index with
    /// stride _size.
    /// </summary>
    private static unsafe Slot* _GetSlot(int index) {
        return _buffer!.줅<Slot>(0, (uint)index, _size);
    }

    public static void Update() {
        if (!_EnsureInitialized()) {
            return;
        }

        // Any change of the self id, including to or from 0, calls 죮() and drops the cached entity
        // before the old id is used again.
        ulong selfObjectId = 죩.죺();
        if (selfObjectId != _lastSelfObjectId) {
            죮();
            _lastSelfObjectId = selfObjectId;
            _cachedEntity = null;
        }

        if (selfObjectId == 0) {
            return;
        }

        // Throttle: with _DelayUpdate at 50, a call at tick 1030 after a start at 1000 returns
        // early, and a call at 1050 proceeds. The start time is recorded before the entity lookup,
        // so failed lookups are throttled too.
        long now = Environment.TickCount64;
        long gate = _DelayUpdate;
        if (now - _lastUpdateStart < gate) {
            return;
        }
        _lastUpdateStart = now;

        if (_cachedEntity == null) {
            _cachedEntity = 죋.죗(selfObjectId);
        }

        if (_cachedEntity == null) {
            return;
        }

        // A null location discards the entity, so the next allowed update looks it up again.
        ILocation? location = ((ISimpleEntity)_cachedEntity).Location;
        if (location == null) {
            _cachedEntity = null;
            return;
        }

        _Write(selfObjectId, location);
    }

    private static unsafe void _Write(ulong objectId, ILocation location) {
        // Gives up after 50 ms instead of blocking the caller; that update is simply lost.
        if (!_Mutex!.WaitOne(50)) {
            return;
        }

        try {
            // The remembered index is reused while its slot still holds this id. Another process
            // may have evicted the slot, so a mismatch starts a new search.
            if (_index < 0 || _GetSlot(_index)->ObjectId != objectId) {
                _index = _Find(objectId);
            }
            // A negative index means every slot holds another id updated within the last 3000 ms,
            // so nothing is written.
            if (_index < 0) {
                return;
            }

            Slot* slot = _GetSlot(_index);
            slot->ObjectId = objectId;
            slot->UpdatedAt = Environment.TickCount64;
            slot->LandblockRaw = location.LandblockRaw;
            slot->InstanceId = location.InstanceId;
            slot->CellId = location.CellId;
            slot->Region = location.Region;
            slot->Indoors = (byte)(location.Indoors ? 1 : 0);

            // Flag values 1, 2 and 4 mark Position, Velocity and Heading as present. When a value
            // is absent its old bytes stay in the slot, but readers ignore them.
            byte flags = 0;
            if (location.Position.HasValue) { slot->Position = location.Position.Value; flags |= 1; }
            if (location.Velocity.HasValue) { slot->Velocity = location.Velocity.Value; flags |= 2; }
            if (location.Heading.HasValue) { slot->Heading = location.Heading.Value; flags |= 4; }
            slot->Flags = flags;
        }
        finally {
            _Mutex.ReleaseMutex();
        }
    }

    /// <summary>
    /// Preference order: the slot already holding objectId, then the first empty slot (ObjectId 0),
    /// then the stale slot with the oldest UpdatedAt. Example: at tick 6000 with no empty slot, a
    /// slot updated at 1000 wins over one updated at 2000. Returns -1 if no slot qualifies.
    /// </summary>
    private static unsafe int _Find(ulong objectId) {
        int empty = -1;
        int evict = -1;
        long oldest = long.MaxValue;
        long now = Environment.TickCount64;

        for (int i = 0; i < MaxEntries; i++) {
            var slot = _GetSlot(i);
            if (slot->ObjectId == objectId) {
                return i;
            }

            if (slot->ObjectId == 0 && empty < 0) {
                empty = i;
            }

            if (now - slot->UpdatedAt > Stale && slot->UpdatedAt < oldest) {
                oldest = slot->UpdatedAt;
                evict = i;
            }
        }

        return empty >= 0 ? empty : evict;
    }

    /// <summary>
    /// Returns null for 0 and for the own id; any other id is found by scanning every slot under
    /// the mutex.
    /// </summary>
    public static unsafe ILocation? GetLocation(ulong objectId) {
        if (objectId == 0 || objectId == _lastSelfObjectId) {
            return null;
        }

        if (!_EnsureInitialized() || !_Mutex!.WaitOne(50)) {
            return null;
        }

        try {
            for (int i = 0; i < MaxEntries; i++) {
                Slot* slot = _GetSlot(i);
                if (slot->ObjectId == objectId) {
                    // A stale match returns null at once. Returning from inside try still runs the
                    // finally that releases the mutex.
                    if (Environment.TickCount64 - slot->UpdatedAt > Stale) {
                        return null;
                    }
                    return _ToLocation(slot);
                }
            }
        }
        finally {
            _Mutex.ReleaseMutex();
        }

        return null;
    }

    /// <summary>
    /// Copies the slot into a managed object, so the result stays valid after the mutex is released
    /// and the slot is overwritten.
    /// </summary>
    private static unsafe ILocation _ToLocation(Slot* slot) {
        return new SharedLocation {
            LandblockRaw = slot->LandblockRaw,
            InstanceId = slot->InstanceId,
            CellId = slot->CellId,
            Region = slot->Region,
            Indoors = slot->Indoors != 0,
            Position = (slot->Flags & 1) == 0 ? null : slot->Position,
            Velocity = (slot->Flags & 2) == 0 ? null : slot->Velocity,
            Heading = (slot->Flags & 4) == 0 ? null : slot->Heading,
        };
    }

    /// <summary>
    /// Resets the self id so the next Update sees a change. This process's slot is not cleared;
    /// readers treat it as stale 3000 ms after its last write.
    /// </summary>
    public static void Shutdown() {
        죮();
        _lastSelfObjectId = 0;
        try {
            _buffer?.Dispose();
        } catch {
        }
        try {
            _Mutex?.Dispose();
        } catch {
        }
        _buffer = null;
        _Mutex = null;
    }

    private static long _DelayUpdate = 50;
    private static readonly object _SyncRoot = new();
    private static ulong _lastSelfObjectId = 0;
    /// <summary>
    /// Slot index last used for the own id, or -1 until one is found. Update rechecks it against
    /// the slot's ObjectId before each write.
    /// </summary>
    private static int _index = -1;
    private static long _lastUpdateStart = 0;

    /// <summary>
    /// Layout shared by every process that opens the map name. Changing the fields or their order
    /// changes Unsafe.SizeOf and the offsets, so all participants must use the same definition.
    /// </summary>
    private struct Slot {
        public ulong ObjectId;
        public long UpdatedAt;
        public uint LandblockRaw;
        public uint InstanceId;
        public ushort CellId;
        public byte Region;
        public byte Indoors;
        public byte Flags;
        public Vector3 Position;
        public Vector3 Velocity;
        public Quaternion Heading;
    }
}

internal sealed class SharedLocation : ILocation {
    public uint LandblockRaw { get; init; }
    /// <summary>
    /// LandblockRaw keeps X in the low byte and Y in the next byte: 0x1234 gives an X of 0x34 and a
    /// Y of 0x12.
    /// </summary>
    public byte LandblockX => (byte)(LandblockRaw & 255u);
    public byte LandblockY => (byte)((LandblockRaw >> 8) & 255u);
    public ushort CellId { get; init; }
    public byte Region { get; init; }
    public uint InstanceId { get; init; }
    public bool Indoors { get; init; }
    public System.Nullable<Vector3> Position { get; init; }
    public System.Nullable<Vector3> Velocity { get; init; }
    public System.Nullable<Quaternion> Heading { get; init; }
}

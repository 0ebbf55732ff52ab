/*
 * The game entities the host hands out, one 죛.GameEntity per object id, found in the client's
 * object table (the hash table NativeProvider's party reader also searches: root at address 좷,
 * then +64, +256, table at +696; node: id, next, value). Lookups create an entity the first time
 * the table holds its id; the roster refresh walks the whole table and drops the entities that left
 * it. Entity updates are throttled on the clock aiy with the interval aiz. The client's create and
 * state-change messages reach the plugins from here (OnObjectCreate, OnObjectUpdate); NativeProvider
 * raises OnObjectDestroy itself.
 */
using CalroZo.Sdk;
using 죛;

namespace 줅;

internal static unsafe class EntityRegistry
{
    /// <summary>The clock the entities' update throttles and the targeted entity request read.</summary>
    public static readonly global::죮.IFrameClock aiy = new global::줐.StopwatchClock();

    /// <summary>The least time between two full property updates of one entity.</summary>
    public static readonly TimeSpan aiz = TimeSpan.FromSeconds(1);

    private static readonly object sync = new();

    private static Dictionary<ulong, GameEntity> entities = new();

    private static IReadOnlyList<ulong> ids = Array.Empty<ulong>();

    private static IReadOnlyList<GameEntity> roster = Array.Empty<GameEntity>();

    private static GameEntity lastRequested;

    /// <summary>The object's struct in the client's object table, or null when the table does not hold the id.</summary>
    public static ClientObject* 죵(ulong id)
    {
        if (!TryGetTable(out var table) || table.dhy == 0 || table.dhx == 0 || table.dhv == 0)
            return null;
        byte[] bytes = BitConverter.GetBytes(id);
        uint hash = BitConverter.ToUInt32(bytes, 0) + BitConverter.ToUInt32(bytes, 4);
        nint node = global::줅.ClientMemory.죛(table.dhv + (nint)(hash % table.dhx) * 8);
        for (long steps = 0; steps <= table.dhy && global::줅.ClientMemory.줅(node, 24); steps++)
        {
            if (*(ulong*)node == id)
                return (ClientObject*)global::줅.ClientMemory.죛(global::줅.ClientMemory.죛(node + 16));
            node = *(nint*)(node + 8);
        }
        return null;
    }

    /// <summary>The entity already tracked for the id; reads no memory.</summary>
    public static GameEntity 줅(ulong id)
    {
        lock (sync)
            return entities.TryGetValue(id, out var entity) ? entity : null;
    }

    /// <summary>The tracked entity, or a new one when the object table holds the id; not refreshed.</summary>
    public static GameEntity 죑(ulong id)
    {
        if (id == 0)
            return null;
        var entity = 줅(id);
        if (entity != null)
            return entity;
        var pointer = 죵(id);
        if (pointer == null)
            return null;
        lock (sync)
        {
            if (!entities.TryGetValue(id, out entity))
            {
                entity = new GameEntity((nint)pointer, id);
                entity.SetEntityState(EntityState.Aware);
                entities[id] = entity;
            }
            return entity;
        }
    }

    /// <summary>The entity refreshed from memory; null when it is not in the table or its refresh finds it gone.</summary>
    public static GameEntity 죗(ulong id)
    {
        var entity = 죑(id);
        if (entity == null)
            return null;
        if (entity.Refresh())
        {
            Remove(id);
            return null;
        }
        return entity;
    }

    /// <summary>Remembers the entity a targeted request handed out last.</summary>
    public static void 줅(GameEntity entity)
    {
        lastRequested = entity;
    }

    /// <summary>
    /// Walks the object table: every id in it gets its entity, refreshed; with full set each one
    /// also gets its first property update. Entities that left the table are marked removed.
    /// </summary>
    public static void 줅(bool full)
    {
        var found = new List<GameEntity>();
        foreach (var (id, pointer) in EnumerateTable())
        {
            var entity = 줅(id);
            if (entity == null)
            {
                entity = new GameEntity(pointer, id);
                entity.SetEntityState(EntityState.Aware);
            }
            if (entity.Refresh())
                continue;
            if (full)
                entity.UpdateIfNeverUpdated();
            found.Add(entity);
        }
        lock (sync)
        {
            var current = new Dictionary<ulong, GameEntity>(found.Count);
            foreach (var entity in found)
                current[entity.Id] = entity;
            foreach (var entity in entities.Values)
                if (!current.ContainsKey(entity.Id))
                    entity.SetEntityState(EntityState.Removed);
            entities = current;
            ids = found.Select(entity => entity.Id).ToList();
            roster = found;
        }
    }

    /// <summary>The ids found by the last roster refresh.</summary>
    public static IReadOnlyList<ulong> 줅() => ids;

    /// <summary>The entities found by the last roster refresh.</summary>
    public static IReadOnlyList<GameEntity> 죛() => roster;

    /// <summary>An object was created (opcodes 94 to 97): it is tracked from now on, and the plugins hear of it (OnObjectCreate).</summary>
    public static void 죁(ulong id)
    {
        죑(id)?.SetEntityState(EntityState.Construction);
        EventHub.죛(id);
    }

    /// <summary>An object was removed (opcode 108): its entity is marked removed and no longer tracked.</summary>
    public static void 좷(ulong id)
    {
        Remove(id);
    }

    /// <summary>An object's state changed (opcode 115): its entity is read again and the plugins hear of it (OnObjectUpdate).</summary>
    public static void 죭(ulong id) => Updated(id);

    /// <summary>An object's state changed (opcode 129), as 죭.</summary>
    public static void 죮(ulong id) => Updated(id);

    /// <summary>An object's state changed (opcode 131), as 죭.</summary>
    public static void 죛(ulong id) => Updated(id);

    /// <summary>An object was examined: its entity is read again, so it carries the new details.</summary>
    public static void 줐(ulong id) => 죗(id);

    private static void Updated(ulong id)
    {
        죗(id);
        EventHub.죁(id);
    }

    private static void Remove(ulong id)
    {
        lock (sync)
        {
            if (entities.Remove(id, out var entity))
                entity.SetEntityState(EntityState.Removed);
        }
    }

    private static bool TryGetTable(out global::죛.HashTableHeader table)
    {
        table = default;
        var addresses = ClientHub.죮();
        if (addresses == null || addresses.좷 == UIntPtr.Zero)
            return false;
        nint pointer = global::줅.ClientMemory.죛((nint)addresses.좷);
        pointer = global::줅.ClientMemory.죛(pointer + 64);
        pointer = global::줅.ClientMemory.죛(pointer + 256);
        if (pointer == 0 || !global::줅.ClientMemory.줅(pointer + 696, sizeof(global::죛.HashTableHeader)))
            return false;
        table = *(global::죛.HashTableHeader*)(pointer + 696);
        return true;
    }

    private static List<(ulong Id, nint Pointer)> EnumerateTable()
    {
        var result = new List<(ulong, nint)>();
        if (!TryGetTable(out var table) || table.dhy == 0 || table.dhx == 0 || table.dhv == 0)
            return result;
        for (uint bucket = 0; bucket < table.dhx; bucket++)
        {
            nint node = global::줅.ClientMemory.죛(table.dhv + (nint)bucket * 8);
            for (long steps = 0; steps <= table.dhy && global::줅.ClientMemory.줅(node, 24); steps++)
            {
                ulong id = *(ulong*)node;
                nint pointer = global::줅.ClientMemory.죛(global::줅.ClientMemory.죛(node + 16));
                if (id != 0 && pointer != 0)
                    result.Add((id, pointer));
                node = *(nint*)(node + 8);
            }
        }
        return result;
    }
}

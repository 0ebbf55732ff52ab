/*
 * A property collection read from a property hash table in client memory (죛.HashTableHeader, walked like
 * PropertyCollectionReader walks its table): one live reader per node, created once through the
 * property factory and kept by node address. Each update passes an update counter on to the readers
 * it reaches; a full update drops the readers it no longer reached, an update of chosen ids refreshes
 * only their readers and keeps the others as they were.
 */
using CalroZo.Sdk.Properties;
using FenraVex.Network.Memory;
using FenraVex.Network.Native;

namespace 죮;

internal unsafe class NativePropertyCollection : PropertyCollection
{
    private const int MaxChainLength = 1024;

    private const uint MaxBuckets = 4096;

    private readonly object sync = new();

    private Dictionary<nint, IPropertyHandler> readers = new();

    public NativePropertyCollection(string name)
        : base(name)
    {
    }

    public NativePropertyCollection(string name, global::죛.HashTableHeader table)
        : this(name)
    {
        줅(table, 0ul);
    }

    /// <summary>Reads every property of the table, and keeps only those it found.</summary>
    public void 줅(global::죛.HashTableHeader table, ulong updateCount)
    {
        lock (sync)
        {
            var current = new Dictionary<nint, IPropertyHandler>(readers.Count);
            Walk(table, null, (slot, reader) =>
            {
                if (current.TryAdd(slot, reader))
                    reader.줅(updateCount);
            });
            readers = current;
            _properties = current.Values.Select(r => r.죭()).Where(p => p != null).GroupBy(p => p.PropertyId).ToDictionary(g => g.Key, g => g.Last());
        }
    }

    /// <summary>Refreshes only the properties whose ids are given; the others keep their values.</summary>
    public void 줅(global::죛.HashTableHeader table, uint[] propertyIds, ulong updateCount)
    {
        var wanted = new HashSet<uint>(propertyIds);
        lock (sync)
        {
            Walk(table, wanted, (slot, reader) =>
            {
                readers[slot] = reader;
                reader.줅(updateCount);
                if (reader.죭() is { } property)
                    _properties[property.PropertyId] = property;
            });
        }
    }

    /// <summary>Removes one property from the collection.</summary>
    public void 죗(uint propertyId)
    {
        lock (sync)
        {
            _properties.Remove(propertyId);
        }
    }

    /// <summary>Visits the reader of each node, or only of the nodes whose descriptor id is wanted.</summary>
    private void Walk(global::죛.HashTableHeader table, HashSet<uint> wanted, Action<nint, IPropertyHandler> visit)
    {
        if (table.dhy == 0u || table.dhx > MaxBuckets)
            return;
        long end = table.dhv + table.dhx * 8u;
        for (nint bucket = table.dhw; bucket < end; bucket += 8)
        {
            if (bucket == IntPtr.Zero || !SafeMemory.TryRead<nint>((void*)bucket, out var node))
                continue;
            var depth = 0;
            while (node != IntPtr.Zero)
            {
                if (++depth > MaxChainLength || !SafeMemory.TryRead<NativePropertyNode>((void*)node, out var entry))
                    break;
                var slot = node + 24;
                if (wanted != null && (!SafeMemory.TryRead<global::죭.죵>(entry.TypeId, out var descriptor) || !wanted.Contains(descriptor.drf)))
                {
                    node = (nint)entry.Next;
                    continue;
                }
                if (!readers.TryGetValue(slot, out var reader))
                    reader = PropertyFactory.Create(entry.TypeId, (global::죭.죞*)slot);
                if (reader != null)
                    visit(slot, reader);
                node = (nint)entry.Next;
            }
        }
    }
}

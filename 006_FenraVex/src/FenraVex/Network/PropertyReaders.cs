/*
 * Readers that refresh managed property objects from native property containers. Each reader
 * checks its address through TryGetValueAddress or TryRead before dereferencing, and leaves the
 * property unchanged when that check fails. The collection reader walks a hash table of nodes,
 * reuses or creates a child reader per key address, refreshes it, and rebuilds Properties from the
 * readers found on this pass.
 */
using System;
using System.Collections.Generic;
using FenraVex.Network.Memory;
using FenraVex.Network.Native;
using FenraVex.Sdk.Ddo;
using CalroZo.Sdk.Properties;

namespace FenraVex.Network;

internal class StringPropertyReader : Properties.PropertyReader<Properties.StringProperty>
{
    public unsafe StringPropertyReader(NativePropertyContainer* container, NativePropertyKey* key) : base(container, key)
    {
    }

    protected override unsafe void Read()
    {
        // The slot at offset 16 holds a pointer to the text. Bytes are copied up to the first
        // zero, the first unreadable byte, or 32768 bytes, whichever comes first.
        if (!this.TryGetValueAddress(16L, sizeof(byte*), out var address))
            return;

        var text = (byte*)*(nint*)address;

        if (text == null)
            return;

        var length = 0;

        while (length < 32768 && MemoryProbe.IsReadable((nint)(text + length), 1L) && text[length] != 0)
            length++;

        // Reallocates only when the length changes, so an unchanged string reuses its array.
        if (this.Property.Raw.Length != length)
            this.Property.Raw = new byte[length];

        for (var i = 0; i < length; i++)
            this.Property.Raw[i] = text[i];
    }
}

internal class PropertyCollectionReader : Properties.PropertyReader<Properties.NetworkPropertyCollection>
{
    /// <summary>
    /// Bounds how many nodes one bucket chain may yield, so a cyclic chain still ends.
    /// </summary>
    private const int MaxChainLength = 1024;

    protected Dictionary<nint, PropertyReaderBase> readers = new Dictionary<nint, PropertyReaderBase>();

    private object syncRoot = new object();

    public unsafe PropertyCollectionReader(NativePropertyContainer* container, NativePropertyKey* key) : base(container, key)
    {
    }

    protected override unsafe void Read()
    {
        if (!this.TryRead<NativePropertyTable>(out var table, out _))
            return;

        nint start = table.Header.FirstBucket;
        // End of the slot range is BucketCount slots of 8 bytes past Buckets, e.g. 16 buckets span
        // 128 bytes.
        long end = table.Header.Buckets + table.Header.BucketCount * 8u;

        lock (syncRoot)
        {
            // Readers whose key address is not met again are dropped when current replaces
            // readers.
            var current = new Dictionary<nint, PropertyReaderBase>(readers.Count);

            // Empty tables and tables with more than 4096 buckets are not walked, which leaves
            // Properties empty.
            if (table.Header.EntryCount > 0u && table.Header.BucketCount <= 4096u)
            {
                for (nint bucket = start; bucket < end; bucket += 8)
                {
                    if (bucket == IntPtr.Zero || !SafeMemory.TryRead<nint>((void*)bucket, out var node))
                        continue;

                    var depth = 0;

                    while (node != IntPtr.Zero)
                    {
                        if (++depth > MaxChainLength || !SafeMemory.TryRead<NativePropertyNode>((void*)node, out var entry))
                            break;

                        var keyAddress = node + 24;

                        if (!readers.TryGetValue(keyAddress, out var reader))
                            reader = global::죮.PropertyFactory.Create(entry.TypeId, (global::죭.죞*)keyAddress) as PropertyReaderBase;

                        // TryAdd stops a key reached twice from being refreshed or listed twice.
                        if (reader != null && current.TryAdd(keyAddress, reader))
                            reader.Refresh(this.Context);

                        node = (nint)entry.Next;
                    }
                }
            }

            readers = current;

            var properties = new List<IProperty>(readers.Count);

            foreach (var item in readers.Values)
                properties.Add(item.ToProperty());

            this.Property.Properties = properties;
        }
    }
}

internal class DoublePropertyReader : Properties.PropertyReader<Properties.DoubleProperty>
{
    public unsafe DoublePropertyReader(NativePropertyContainer* container, NativePropertyKey* key) : base(container, key)
    {
    }

    protected override unsafe void Read()
    {
        // Needs 8 readable bytes at offset 16, which are reinterpreted as a double.
        if (!this.TryGetValueAddress(16L, 8L, out var address))
            return;

        this.Property.DoubleValue = *(double*)address;
    }
}

internal class VectorPropertyReader : Properties.PropertyReader<Properties.Vector3Property>
{
    public unsafe VectorPropertyReader(NativePropertyContainer* container, NativePropertyKey* key) : base(container, key)
    {
    }

    protected override unsafe void Read()
    {
        if (!this.TryGetValueAddress(16L, sizeof(NativeVector3), out var address))
            return;

        this.Property.RawVector = *(NativeVector3*)address;
    }
}

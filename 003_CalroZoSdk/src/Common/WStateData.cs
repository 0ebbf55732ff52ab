/*
 * Holds the result of parsing one WState blob. It carries header identifiers, import and reference
 * tables, attribute definitions grouped under ushort keys, and a flat list of items. Items are
 * polymorphic: an abstract base carries a reference slot and class index, and sealed subclasses
 * carry a DID, an IID, a frame of named slots, a container of values or pairs, a single property,
 * or a property collection. Every setter is internal, so only this assembly fills these objects.
 * The first item serves as the root, and ResolveSlot finds items by reference slot through an
 * index built on first use.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Common
{
    public sealed class WStateData
    {
        private uint did;
        private uint packageId;
        private IReadOnlyList<WStateImport> imports;
        private IReadOnlyList<int> references;
        private IReadOnlyDictionary<ushort, IReadOnlyList<WStateAttributeDef>> classDefinitions;
        private IReadOnlyList<WStateItem> items;
        private IReadOnlyList<uint> availableProperties;
        /// <summary>
        /// Index from RefSlot to item; it stays null until the first ResolveSlot call builds it
        /// from Items, and reassigning Items afterwards does not clear it.
        /// </summary>
        private Dictionary<int, WStateItem> itemsBySlot;

        [JsonConverter(typeof(HexStringConverter))]
        public uint Did { get { return this.did; } internal set { this.did = value; } }
        [JsonConverter(typeof(HexStringConverter))]
        public uint PackageId { get { return this.packageId; } internal set { this.packageId = value; } }

        public IReadOnlyList<WStateImport> Imports { get { return this.imports; } internal set { this.imports = value; } }

        public IReadOnlyList<int> References { get { return this.references; } internal set { this.references = value; } }

        public IReadOnlyDictionary<ushort, IReadOnlyList<WStateAttributeDef>> ClassDefinitions { get { return this.classDefinitions; } internal set { this.classDefinitions = value; } }

        public IReadOnlyList<WStateItem> Items { get { return this.items; } internal set { this.items = value; } }

        /// <summary>
        /// ItemConverterType applies HexStringConverter to each element of the list rather than to
        /// the list itself.
        /// </summary>
        [JsonProperty(ItemConverterType = typeof(HexStringConverter))]
        public IReadOnlyList<uint> AvailableProperties { get { return this.availableProperties; } internal set { this.availableProperties = value; } }

        public WStateItem Root
        {
            get
            {
                // A null or empty Items yields a null root, so callers must handle a missing root.
                if (this.Items == null || this.Items.Count <= 0) return null;
                return this.Items[0];
            }
        }
        /// <summary>
        /// Returns the item whose RefSlot equals refSlot, or null when none matches. The first call
        /// scans Items once and stores the index, so later calls are dictionary lookups; Items must
        /// be non-null at that first call. When items share a RefSlot, the later one in the list
        /// wins: with slots 3, 5, 3, slot 3 resolves to the third item.
        /// </summary>
        public WStateItem ResolveSlot(int refSlot)
        {
            if (this.itemsBySlot == null)
            {
                var itemsBySlot = new Dictionary<int, WStateItem>(this.Items.Count);
                foreach (var item in this.Items)
                {
                    itemsBySlot[item.RefSlot] = item;
                }
                // The field is assigned only after the loop completes, so it never holds a partly
                // filled index.
                this.itemsBySlot = itemsBySlot;
            }
            if (!this.itemsBySlot.TryGetValue(refSlot, out var resolved))
            {
                return null;
            }
            return resolved;
        }
    }
    public readonly struct WStateImport
    {
        [JsonConverter(typeof(HexStringConverter))]
        public uint DboType { get; init; }
        [JsonConverter(typeof(HexStringConverter))]
        public uint Did { get; init; }
        [JsonConverter(typeof(HexStringConverter))]
        public byte Flags { get; init; }
    }
    public readonly struct WStateAttributeDef
    {
        [JsonConverter(typeof(HexStringConverter))]
        public uint NameHash { get; init; }
        [JsonConverter(typeof(HexStringConverter))]
        public byte ValueType { get; init; }
    }
    /// <summary>
    /// Common base for every item kind; RefSlot is the key that ResolveSlot matches on.
    /// </summary>
    public abstract class WStateItem
    {
        private int refSlot;
        private ushort classIndex;
        [JsonConverter(typeof(HexStringConverter))]
        public int RefSlot { get { return this.refSlot; } internal set { this.refSlot = value; } }

        [JsonConverter(typeof(HexStringConverter))]
        public ushort ClassIndex { get { return this.classIndex; } internal set { this.classIndex = value; } }
    }

    public sealed class WStateDidItem : WStateItem
    {
        private uint did;
        [JsonConverter(typeof(HexStringConverter))]
        public uint Did { get { return this.did; } internal set { this.did = value; } }
    }

    public sealed class WStateIidItem : WStateItem
    {
        private ulong iid;
        [JsonConverter(typeof(HexStringConverter))]
        public ulong Iid { get { return this.iid; } internal set { this.iid = value; } }
    }

    public sealed class WStateFrameItem : WStateItem
    {
        private IReadOnlyList<WStateFrameSlot> slots;
        public IReadOnlyList<WStateFrameSlot> Slots { get { return this.slots; } internal set { this.slots = value; } }
    }

    public readonly struct WStateFrameSlot
    {
        [JsonConverter(typeof(HexStringConverter))]
        public uint NameHash { get; init; }
        [JsonConverter(typeof(HexStringConverter))]
        public byte ValueType { get; init; }
        /// <summary>
        /// Value is a boxed object that may be null, yet it is still routed through
        /// HexStringConverter, so that converter receives whatever runtime type the parser stored.
        /// </summary>
        [JsonConverter(typeof(HexStringConverter))]
        public object? Value { get; init; }
    }

    /// <summary>
    /// Holds a flat Values list or key/value Pairs of 64-bit numbers, with Kind as a string;
    /// nothing here enforces which of the two is filled.
    /// </summary>
    public sealed class WStateContainerItem : WStateItem
    {
        private string kind;
        private IReadOnlyList<ulong> values;
        private IReadOnlyList<KeyValuePair<ulong, ulong>> pairs;

        public string Kind { get { return this.kind; } internal set { this.kind = value; } }

        public IReadOnlyList<ulong> Values { get { return this.values; } internal set { this.values = value; } }

        public IReadOnlyList<KeyValuePair<ulong, ulong>> Pairs { get { return this.pairs; } internal set { this.pairs = value; } }
    }

    public sealed class WStatePropertyItem : WStateItem
    {
        private IProperty property;
        private WStateCellRankData rankData;

        public IProperty Property { get { return this.property; } internal set { this.property = value; } }

        public WStateCellRankData RankData { get { return this.rankData; } internal set { this.rankData = value; } }
    }

    public sealed class WStatePropertyCollectionItem : WStateItem
    {
        private IReadOnlyList<IProperty> properties;
        private IReadOnlyList<uint> linkedDids;

        public IReadOnlyList<IProperty> Properties { get { return this.properties; } internal set { this.properties = value; } }

        [JsonProperty(ItemConverterType = typeof(HexStringConverter))]
        public IReadOnlyList<uint> LinkedDids { get { return this.linkedDids; } internal set { this.linkedDids = value; } }
    }
}

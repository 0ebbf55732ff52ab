/*
 * The records GameHandlers.cs takes, with the members its Handle methods read. None of them carries a
 * (group, id) binding, so only the ones joined to a decoded record reach their
 * handler from message bytes (ShortcutUpdate is MoveOptionsMessage1); the others are handed to the
 * handler registry as objects (FenraVexRegistry.Dispatch).
 */
using System.Collections.Generic;

namespace FenraVex.Packets
{
    internal sealed class LabelUpdate { public uint Id { get; set; } public object Label { get; set; } }
    internal sealed class NameUpdate { public string Name { get; set; } }
    internal sealed class TargetName { public string Name { get; set; } }
    internal sealed class TargetChanged { public ulong TargetId { get; set; } }
    internal sealed class CharacterLoaded { public object Character { get; set; } }
    internal sealed class TitleText { public object Value { get; set; } }
    internal sealed class SubtitleText { public object Value { get; set; } }
    internal sealed class QuestStatus { public uint Status { get; set; } }
    internal sealed class QuestSummary { public object Data { get; set; } public uint Count { get; set; } }
    internal sealed class QuestList { public object Quests { get; set; } }
    internal sealed class SelectionName { public string Name { get; set; } }
    internal sealed class SelectionChanged { public ulong SelectionId { get; set; } }
    internal sealed class SessionStarted { }
    internal sealed class SessionEnded { }
    internal sealed class SessionValue { public uint Key { get; set; } public object Value { get; set; } }
    internal sealed class SessionValueCleared { public uint Key { get; set; } }

    /// <summary>A hotbar shortcut update; OdinmsSniffer's MoveOptionsMessage1 is one.</summary>
    internal interface ShortcutUpdate
    {
        ulong ItemIid { get; }
        ushort MetamagicsOff { get; }
        ushort MetamagicsOn { get; }
        uint RawIndex { get; }
        uint ReferenceDid { get; }
        uint ShortcutType { get; }
        uint WeaponSet { get; }
    }
}

namespace FenraVex.Packets.Items
{
    internal sealed class ContainerAdded { public object Container { get; set; } }
    internal sealed class ContainerRemoved { public object Container { get; set; } }
    internal sealed class ContainerRefreshed { public object Container { get; set; } }
    internal sealed class ContainerSet { public object Value { get; set; } }
    internal sealed class ContainerUpdate { public object Value { get; set; } }
    internal sealed class ContainerRefresh { public object Value { get; set; } }
    internal sealed class ContainerRemovedById { public object Value { get; set; } }
    internal sealed class ContainersCleared { }
    internal sealed class ContainerMoved { public object Source { get; set; } public object Target { get; set; } }
    internal sealed class StorageReset { }
    internal sealed class StorageContents { public uint Container { get; set; } public object Items { get; set; } }
    internal sealed class StorageChanged { public uint Container { get; set; } public object Items { get; set; } }
    internal sealed class StorageMove { public uint Item { get; set; } public uint Container { get; set; } public uint ToStorage { get; set; } }
}

namespace FenraVex.Packets.World
{
    internal sealed class AreaName { public object Name { get; set; } }
    internal sealed class EntityAdded { public object Entity { get; set; } }
    internal sealed class EntityRemoved { public object Entity { get; set; } }
    internal sealed class EntityValue { public uint Id { get; set; } public object Value { get; set; } }
    internal sealed class EntityState { public uint Id { get; set; } public uint State { get; set; } public uint Flags { get; set; } }
    internal sealed class PortalList { public object States { get; set; } public object Destinations { get; set; } }
    internal sealed class PortalDetails
    {
        public uint IdHigh { get; set; }
        public uint IdLow { get; set; }
        public uint Region { get; set; }
        public uint Area { get; set; }
        public object Destinations { get; set; }
    }
    internal sealed class PortalClosed { public uint Region { get; set; } public uint Area { get; set; } }
    internal sealed class PortalCleared { public uint Area { get; set; } }
}

namespace FenraVex.Models
{
    /// <summary>A portal as the portal handler publishes it.</summary>
    internal sealed class PortalInfo
    {
        public ulong Id { get; set; }
        public uint Region { get; set; }
        public uint Area { get; set; }
        public List<uint> Destinations { get; set; }
        public bool IsOpen { get; set; }
    }

    /// <summary>A bonus offer read by PortalMarketParser.ParseBonuses.</summary>
    internal sealed class SlarcanaBonus
    {
        public string NewBonusLabel { get; set; }
        public int? NewBonus { get; set; }
        public string TextKey { get; set; }
        public bool UseYellow { get; set; }
    }

    /// <summary>A collection cost read by PortalMarketParser.ParseCollections.</summary>
    internal sealed class Slarcana
    {
        public string Cost { get; set; }
        public int? BonusCount { get; set; }
        public bool IsCollection { get; set; }
    }

    /// <summary>A scroller offer read by PortalMarketParser.ParseScrollers.</summary>
    internal sealed class Scroller
    {
        public uint Cost { get; set; }
        public uint Count { get; set; }
        public string ItemClass { get; set; }
    }

    internal sealed class RecordSummary
    {
        public uint Kind { get; set; }
        public int Count { get; set; }
        public List<FenraVex.State.ArrayEntry> Entries { get; set; }
    }

    /// <summary>One quest of a quest list, as the quest handler builds it from a QuestEntry.</summary>
    internal sealed class StoryQuestRecord
    {
        public uint QuestId { get; set; }
        public uint QuestGroup { get; set; }
        public uint Level { get; set; }
        public uint Tier { get; set; }
        public uint Difficulty { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Area { get; set; }
        public int? Favor { get; set; }
        public uint? Completions { get; set; }
        public string Reward { get; set; }
        public string Patron { get; set; }
        public uint? Flags { get; set; }
        public int? Duration { get; set; }
        public uint? Status { get; set; }
        public string Category { get; set; }
        public string Pack { get; set; }
        public uint? Rank { get; set; }
        public uint? Version { get; set; }
    }
}

namespace FenraVex.State
{
    /// <summary>A UI value node: its key (when it has one), its text or number (long or double), and its children by key.</summary>
    internal sealed class UIValue
    {
        private readonly Dictionary<uint, UIValue> _children = new();

        public uint? Key { get; set; }
        public string Text { get; set; }
        public object Value { get; set; }

        public IReadOnlyDictionary<uint, UIValue> GetChildren() => _children;

        public void Add(UIValue child) => _children[child.Key ?? 0u] = child;
    }

    internal enum ValueKind
    {
        None,
        Primary,
        Secondary,
    }

    internal sealed class RecordField
    {
        private readonly object _value;

        public RecordField(object value)
        {
            _value = value;
        }

        public object GetValue() => _value;

        /// <summary>The value as a uint; 0 when it is not one.</summary>
        public uint GetUInt() => _value is uint u ? u : 0u;
    }

    /// <summary>A decoded package: its type id and its fields by key.</summary>
    internal sealed class RecordData
    {
        private readonly ushort _typeId;
        private readonly Dictionary<uint, RecordField> _fields;

        public RecordData(ushort typeId, Dictionary<uint, RecordField> fields)
        {
            _typeId = typeId;
            _fields = fields ?? new Dictionary<uint, RecordField>();
        }

        public ushort GetTypeId() => _typeId;

        public bool TryGetField(uint key, out RecordField field) => _fields.TryGetValue(key, out field);
    }

    internal sealed class ArrayEntry
    {
        public uint Key { get; set; }
        public object Value { get; set; }
    }

    internal sealed class ValueList
    {
        private readonly List<object> _items;

        public ValueList(List<object> items)
        {
            _items = items ?? new List<object>();
        }

        public IReadOnlyList<object> GetItems() => _items;
    }

    internal sealed class QuestEntry
    {
        public ulong Id { get; set; }
        public uint? Level { get; set; }
        public uint? Tier { get; set; }
        public uint? Difficulty { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Area { get; set; }
        public uint? Favor { get; set; }
        public uint? Completions { get; set; }
        public string Reward { get; set; }
        public string Patron { get; set; }
        public uint? Flags { get; set; }
        public int? Duration { get; set; }
        public uint? Status { get; set; }
        public string Category { get; set; }
        public string Pack { get; set; }
        public uint? Rank { get; set; }
        public uint? Version { get; set; }
    }
}

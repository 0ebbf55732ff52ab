/*
 * What the game-message handlers (Game/GameHandlers.cs) forward to: the host's game state, kept here,
 * and the plugin events (the event hub 좼) raised where an IDdoEventProvider event matches.
 */
using System.Collections.Generic;
using CalroZo.Sdk.Ddo;
using FenraVex.Models;

namespace FenraVex.State
{
    internal sealed class NameTracker
    {
        public string Current { get; private set; }

        public void Apply(string name) => Current = name;
    }

    /// <summary>The containers the server has sent, latest last.</summary>
    internal sealed class InventoryTracker
    {
        private readonly List<RecordData> _containers = new();

        public IReadOnlyList<RecordData> Containers => _containers;

        public void Apply(RecordData container)
        {
            if (container == null)
                return;
            _containers.Remove(container);
            _containers.Add(container);
        }

        public void Apply(object value) => Apply(value as RecordData);

        public void Apply(object source, object target)
        {
            Remove(source);
            Apply(target);
        }

        public void Remove(RecordData container)
        {
            if (container != null)
                _containers.Remove(container);
        }

        public void Remove(object value) => Remove(value as RecordData);

        public void Refresh(RecordData container) => Apply(container);

        public void Refresh(object value) => Apply(value);

        public void Clear() => _containers.Clear();
    }

    internal sealed class WorldTracker
    {
        private readonly List<RecordData> _entities = new();
        private readonly Dictionary<uint, object> _values = new();
        private readonly Dictionary<uint, (uint State, uint Flags)> _states = new();

        public IReadOnlyList<RecordData> Entities => _entities;
        public IReadOnlyDictionary<uint, object> Values => _values;
        public IReadOnlyDictionary<uint, (uint State, uint Flags)> States => _states;

        public void Apply(RecordData entity)
        {
            if (entity == null)
                return;
            _entities.Remove(entity);
            _entities.Add(entity);
        }

        public void Remove(RecordData entity)
        {
            if (entity != null)
                _entities.Remove(entity);
        }

        public void Apply(uint id, object value) => _values[id] = value;

        public void Apply(uint id, uint state, uint flags) => _states[id] = (state, flags);

        public void Clear()
        {
            _entities.Clear();
            _values.Clear();
            _states.Clear();
        }
    }

    internal sealed class SessionTracker
    {
        private readonly Dictionary<uint, object> _values = new();

        public IReadOnlyDictionary<uint, object> Values => _values;

        public void Apply(uint key, object value) => _values[key] = value;

        /// <summary>A cleared value: only its key comes.</summary>
        public void Apply(uint key) => _values.Remove(key);

        public void Clear() => _values.Clear();
    }

    internal static class Trackers
    {
        private static readonly NameTracker names = new();
        private static readonly InventoryTracker inventory = new();
        private static readonly WorldTracker world = new();
        private static readonly SessionTracker session = new();

        public static NameTracker Names() => names;
        public static InventoryTracker Inventory() => inventory;
        public static WorldTracker World() => world;
        public static SessionTracker Session() => session;
    }

    /// <summary>Game state the handlers publish; raises the matching plugin events.</summary>
    internal static class GameEvents
    {
        private static readonly Dictionary<uint, string> labels = new();

        public static IReadOnlyDictionary<uint, string> Labels => labels;
        public static string AreaName { get; private set; }
        public static PortalInfo Portal { get; private set; }
        public static string Text { get; private set; }
        public static string Subtitle { get; private set; }
        public static uint QuestStatus { get; private set; }
        public static IReadOnlyList<StoryQuestRecord> Quests { get; private set; } = new List<StoryQuestRecord>();
        public static ulong TargetId { get; private set; }
        public static object Character { get; private set; }
        public static string SelectionName { get; private set; }
        public static ulong SelectionId { get; private set; }
        public static bool InSession { get; private set; }

        public static void Publish(uint id, string label) => labels[id] = label;

        public static void Publish(string areaName)
        {
            AreaName = areaName;
            global::줅.EventHub.죛(areaName);
        }

        public static void Publish(PortalInfo portal) => Portal = portal;

        /// <summary>A closed or cleared portal: only its location fields are set.</summary>
        public static void PublishUpdate(PortalInfo portal) => Portal = portal;

        public static void Publish(ulong targetId) => TargetId = targetId;

        public static void Publish(List<StoryQuestRecord> quests) => Quests = quests;

        public static void PublishText(string text) => Text = text;

        public static void PublishUpdate(string subtitle) => Subtitle = subtitle;

        public static void PublishUpdate(uint questStatus) => QuestStatus = questStatus;

        public static void PublishCharacter(object character) => Character = character;

        public static void PublishSelection(string name) => SelectionName = name;

        public static void PublishSelectionId(ulong id)
        {
            SelectionId = id;
            global::줅.EventHub.죅(id);
        }

        public static void PublishStart() => InSession = true;

        public static void PublishEnd()
        {
            InSession = false;
            global::줅.EventHub.죭();
        }

        internal static void Reset()
        {
            labels.Clear();
            AreaName = Text = Subtitle = SelectionName = null;
            Portal = null;
            QuestStatus = 0;
            Quests = new List<StoryQuestRecord>();
            TargetId = SelectionId = 0;
            Character = null;
        }
    }

    internal static class RecordEvents
    {
        public static RecordSummary Last { get; private set; }

        public static void Publish(RecordSummary summary) => Last = summary;
    }

    /// <summary>Storage containers and their item ids.</summary>
    internal static class StorageEvents
    {
        private static readonly Dictionary<uint, List<uint>> contents = new();
        private static readonly Dictionary<uint, uint> locations = new();

        public static IReadOnlyDictionary<uint, List<uint>> Contents => contents;

        /// <summary>Item id → container id, for items moved into storage.</summary>
        public static IReadOnlyDictionary<uint, uint> Locations => locations;

        /// <summary>Storage was reset: everything known is dropped.</summary>
        public static void Refresh()
        {
            contents.Clear();
            locations.Clear();
        }

        public static void Update(uint container, List<uint> items) => contents[container] = items ?? new List<uint>();

        public static void Refresh(uint container, List<uint> items) => Update(container, items);

        public static void Update(uint item, uint container, bool toStorage)
        {
            if (toStorage)
                locations[item] = container;
            else
                locations.Remove(item);
        }
    }

    /// <summary>The hotbar as shortcut updates set it, by raw index (bar * 10 + slot).</summary>
    internal static class ShortcutEvents
    {
        private static readonly Dictionary<uint, FenraVex.Packets.ShortcutUpdate> slots = new();

        public static IReadOnlyDictionary<uint, FenraVex.Packets.ShortcutUpdate> Slots => slots;

        public static void Publish(FenraVex.Packets.ShortcutUpdate slot)
        {
            slots[slot.RawIndex] = slot;
            global::줅.EventHub.줅(new HotbarChangeArgs(slot.RawIndex / 10, slot.RawIndex % 10));
        }

        internal static void Clear() => slots.Clear();
    }

    /// <summary>What the host holds for the current character; cleared when a character loads.</summary>
    internal static class SessionCache
    {
        public static void Reset()
        {
            Trackers.Names().Apply(null);
            Trackers.Inventory().Clear();
            Trackers.World().Clear();
            Trackers.Session().Clear();
            StorageEvents.Refresh();
            ShortcutEvents.Clear();
            GameEvents.Reset();
        }
    }
}

/*
 * Receives decoded game messages and forwards their contents to trackers or event publishers,
 * grouped into [Handler] classes by subject. The handlers keep no state of their own. Most copy
 * packet fields into a model or hand loosely typed values straight to Trackers or one of the
 * *Events classes. Object fields are converted with as, so a value of an unexpected type arrives
 * downstream as null or as an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using FenraVex.Core;
using FenraVex.Models;
using FenraVex.Packets;
using FenraVex.Packets.Items;
using FenraVex.Packets.World;
using FenraVex.State;

namespace FenraVex.Game
{
    [Handler]
    internal sealed class ItemHandler
    {
        [Handler]
        public void Handle(LabelUpdate packet)
        {
            // The label is cast to UIValue, so a label of another type passes null text on to
            // ScrubString; the packet id and the cleaned text are published together.
            string text = CalroZo.Sdk.Ddo.NameGenerator.ScrubString((packet.Label as UIValue)?.Text, false);
            GameEvents.Publish(packet.Id, text);
        }

        [Handler]
        public void Handle(NameUpdate packet)
        {
            Trackers.Names().Apply(packet.Name);
        }

        [Handler]
        public void Handle(ContainerAdded packet)
        {
            // Container objects that are not RecordData reach the inventory tracker as null; the
            // same holds for removal and refresh below.
            Trackers.Inventory().Apply(packet.Container as RecordData);
        }

        [Handler]
        public void Handle(ContainerRemoved packet)
        {
            Trackers.Inventory().Remove(packet.Container as RecordData);
        }

        [Handler]
        public void Handle(ContainerSet packet)
        {
            // Handled the same way as ContainerUpdate: the raw value goes straight to the
            // tracker's Apply.
            Trackers.Inventory().Apply(packet.Value);
        }

        [Handler]
        public void Handle(ContainersCleared packet)
        {
            Trackers.Inventory().Clear();
        }

        [Handler]
        public void Handle(ContainerRemovedById packet)
        {
            Trackers.Inventory().Remove(packet.Value);
        }

        [Handler]
        public void Handle(ContainerRefresh packet)
        {
            Trackers.Inventory().Refresh(packet.Value);
        }

        [Handler]
        public void Handle(ContainerRefreshed packet)
        {
            Trackers.Inventory().Refresh(packet.Container as RecordData);
        }

        [Handler]
        public void Handle(ContainerUpdate packet)
        {
            Trackers.Inventory().Apply(packet.Value);
        }

        [Handler]
        public void Handle(ContainerMoved packet)
        {
            Trackers.Inventory().Apply(packet.Source, packet.Target);
        }
    }

    [Handler]
    internal sealed class WorldHandler
    {
        [Handler]
        public void Handle(AreaName packet)
        {
            // The area name gets the same cast and scrubbing as item labels before it is
            // published.
            GameEvents.Publish(CalroZo.Sdk.Ddo.NameGenerator.ScrubString((packet.Name as UIValue)?.Text, false));
        }

        [Handler]
        public void Handle(EntityAdded packet)
        {
            Trackers.World().Apply(packet.Entity as RecordData);
        }

        [Handler]
        public void Handle(EntityRemoved packet)
        {
            Trackers.World().Remove(packet.Entity as RecordData);
        }

        [Handler]
        public void Handle(EntityValue packet)
        {
            Trackers.World().Apply(packet.Id, packet.Value);
        }

        [Handler]
        public void Handle(EntityState packet)
        {
            Trackers.World().Apply(packet.Id, packet.State, packet.Flags);
        }
    }

    [Handler]
    internal sealed class PortalHandler
    {
        [Handler]
        public void Handle(PortalList packet)
        {
            // Missing or mistyped lists become empty. The portal counts as open only when the
            // first state is nonzero, so an empty state list means not open.
            List<uint> states = AsList(packet.States);
            PortalInfo info = new PortalInfo
            {
                Destinations = AsList(packet.Destinations),
                IsOpen = states.Count > 0 && states[0] != 0u
            };
            GameEvents.Publish(info);
        }

        [Handler]
        public void Handle(PortalDetails packet)
        {
            PortalInfo info = new PortalInfo
            {
                Id = (ulong)packet.IdHigh << 32 | packet.IdLow,
                Region = packet.Region,
                Area = packet.Area,
                Destinations = AsList(packet.Destinations)
            };
            GameEvents.Publish(info);
        }

        [Handler]
        public void Handle(PortalClosed packet)
        {
            PortalInfo info = new PortalInfo
            {
                Region = packet.Region,
                Area = packet.Area
            };
            // Closing and clearing go through PublishUpdate with only the location fields set, so
            // every other PortalInfo field keeps its default.
            GameEvents.PublishUpdate(info);
        }

        [Handler]
        public void Handle(PortalCleared packet)
        {
            PortalInfo info = new PortalInfo
            {
                Area = packet.Area
            };
            GameEvents.PublishUpdate(info);
        }

        private static List<uint> AsList(object value)
        {
            return value as List<uint> ?? new List<uint>();
        }
    }

    [Handler]
    internal sealed class TargetHandler
    {
        [Handler]
        public void Handle(TargetName packet)
        {
            GameEvents.PublishText(packet.Name);
        }

        [Handler]
        public void Handle(TargetChanged packet)
        {
            // An id of zero is ignored, so only nonzero targets are published.
            if (packet.TargetId != 0ul)
                GameEvents.Publish(packet.TargetId);
        }
    }

    [Handler]
    internal sealed class CharacterHandler
    {
        [Handler]
        public void Handle(CharacterLoaded packet)
        {
            // The cache is reset before the character is published, so anything cached before the
            // load is already gone when listeners receive the new character.
            SessionCache.Reset();
            GameEvents.PublishCharacter(packet.Character);
        }
    }

    [Handler]
    internal sealed class TextHandler
    {
        [Handler]
        public void Handle(TitleText packet)
        {
            // Title text goes through PublishText and subtitle text through PublishUpdate. Neither
            // is scrubbed, unlike labels and area names.
            GameEvents.PublishText(TextOf(packet.Value));
        }

        [Handler]
        public void Handle(SubtitleText packet)
        {
            GameEvents.PublishUpdate(TextOf(packet.Value));
        }

        private static string TextOf(object value)
        {
            return (value as UIValue)?.Text;
        }
    }

    [Handler]
    internal sealed class QuestHandler
    {
        [Handler]
        public void Handle(QuestStatus packet)
        {
            GameEvents.PublishUpdate(packet.Status);
        }

        [Handler]
        public void Handle(QuestSummary packet)
        {
            RecordSummary summary = new RecordSummary
            {
                Kind = ArrayRecordReader.GetKind(packet.Data),
                Count = (int)packet.Count,
                Entries = ArrayRecordReader.GetEntries(packet.Data)
            };
            RecordEvents.Publish(summary);
        }

        [Handler]
        public void Handle(QuestList packet)
        {
            // A missing or mistyped quest list, and any items that are not QuestEntry, are
            // dropped. The result is that an empty list is published rather than null.
            ValueList list = packet.Quests as ValueList;
            IEnumerable<QuestEntry> entries = list?.GetItems().OfType<QuestEntry>() ?? Enumerable.Empty<QuestEntry>();
            GameEvents.Publish(entries.Select(ToRecord).ToList());
        }

        private static StoryQuestRecord ToRecord(QuestEntry entry)
        {
            return new StoryQuestRecord
            {
                QuestId = (uint)(entry.Id & 0xFFFFFFFFul),
                QuestGroup = (uint)(entry.Id >> 32),
                Level = entry.Level.GetValueOrDefault(),
                Tier = entry.Tier.GetValueOrDefault(),
                Difficulty = entry.Difficulty.GetValueOrDefault(),
                Name = entry.Name,
                Description = entry.Description,
                Area = entry.Area,
                Favor = entry.Favor.HasValue ? (int)entry.Favor.GetValueOrDefault() : (int?)null,
                Completions = entry.Completions,
                Reward = entry.Reward,
                Patron = entry.Patron,
                Flags = entry.Flags,
                Duration = entry.Duration,
                Status = entry.Status,
                Category = entry.Category,
                Pack = entry.Pack,
                Rank = entry.Rank,
                Version = entry.Version
            };
        }
    }

    [Handler]
    internal sealed class SelectionHandler
    {
        [Handler]
        public void Handle(SelectionName packet)
        {
            GameEvents.PublishSelection(packet.Name);
        }

        [Handler]
        public void Handle(SelectionChanged packet)
        {
            // As with targets, a selection id of zero is not published.
            if (packet.SelectionId != 0ul)
                GameEvents.PublishSelectionId(packet.SelectionId);
        }
    }

    [Handler]
    internal sealed class StorageResetHandler
    {
        [Handler]
        public void Handle(StorageReset packet)
        {
            StorageEvents.Refresh();
        }
    }

    [Handler]
    internal sealed class ShortcutHandler
    {
        [Handler]
        public void Handle(ShortcutUpdate packet)
        {
            ShortcutEvents.Publish(new OdinmsSniffer.Protocol.HotbarSlot
            {
                ItemIid = packet.ItemIid,
                MetamagicsOff = packet.MetamagicsOff,
                MetamagicsOn = packet.MetamagicsOn,
                RawIndex = packet.RawIndex,
                ReferenceDid = packet.ReferenceDid,
                ShortcutType = packet.ShortcutType,
                WeaponSet = packet.WeaponSet
            });
        }
    }

    [Handler]
    internal sealed class StorageHandler
    {
        [Handler]
        public void Handle(StorageContents packet)
        {
            // Item lists of another type reach StorageEvents as null.
            StorageEvents.Update(packet.Container, packet.Items as List<uint>);
        }

        [Handler]
        public void Handle(StorageChanged packet)
        {
            StorageEvents.Refresh(packet.Container, packet.Items as List<uint>);
        }

        [Handler]
        public void Handle(StorageMove packet)
        {
            // ToStorage is treated as a flag, so any nonzero value means true.
            StorageEvents.Update(packet.Item, packet.Container, packet.ToStorage != 0u);
        }
    }

    [Handler]
    internal sealed class SessionHandler
    {
        [Handler]
        public void Handle(SessionStarted packet)
        {
            GameEvents.PublishStart();
        }

        [Handler]
        public void Handle(SessionEnded packet)
        {
            GameEvents.PublishEnd();
        }
    }

    [Handler]
    internal sealed class SessionValueHandler
    {
        [Handler]
        public void Handle(SessionValue packet)
        {
            Trackers.Session().Apply(packet.Key, packet.Value);
        }

        [Handler]
        public void Handle(SessionValueCleared packet)
        {
            // A cleared value carries only its key, which goes to the tracker's one-argument
            // Apply.
            Trackers.Session().Apply(packet.Key);
        }
    }
}

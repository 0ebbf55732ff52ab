/*
 * Builds the assignment views of the add-on from live entity data. BuildTooltip classifies an
 * item, picks the first enabled matching rule, resolves its pickup destination and hands the
 * result to CreateTooltip. CreateTooltip attaches the container state from BuildContainerState
 * and, for open chests, a refreshed property dump. ScanInventory optionally refreshes the player
 * and the item contents, then summarizes each inventory item into weenie counts and names.
 * ReadLiveState and CheckContainer re-fetch entities to confirm they still exist and who owns
 * them. Many calls block on asynchronous sdk methods, so every entry point runs synchronously on
 * the caller's thread.
 */
using System.Collections.Generic;
using System.Linq;
using Scooper.Assignment;
using Scooper.Configuration;
using Scooper.Engine;
using Scooper.Internal;
using Scooper.Rules;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Properties;

namespace Scooper.Core;

/// <summary>
/// Assignment-tab presenters built on the sdk's structured entity and
/// property types.
/// </summary>
internal static class AssignmentPresenters
{
   /// <summary>
   /// Caps the property dump so a deep container expansion stays bounded.
   /// </summary>
   private const int MaxDumpLines = 400;
   /// <summary>
   /// Returns null rather than an empty string when the array is absent, so callers can tell a
   /// missing property from an empty array, which joins to an empty string.
   /// </summary>
   private static string? DescribeArray(IArrayProperty? array)
   {
      if (array == null)
      {
         return null;
      }
      IEnumerable<string> items = array.PropertiesOrEmpty<IProperty>().Select(FormatElement);
      return string.Join(",", items);
   }
   private static string FormatElement(IProperty property)
   {
      // Int64 values are cast to ulong before formatting, so a negative raw value is reinterpreted
      // as its unsigned bit pattern; other types use their value text, or "null" when there is
      // none.
      string value = property is IInt64Property { Int64Value: { } raw } ? Hex.Format((ulong)raw) : property.Value?.ToString() ?? "null";
      // The id is zero-padded to eight hex digits, so 727 becomes 0x000002D7, followed by the type
      // and the value.
      return $"0x{property.PropertyId:X8}:{property.Type}={value}";
   }
   private static string FormatValue(long? value)
   {
      return value.HasValue ? Hex.Format((ulong)value.Value) : "null";
   }
   internal static ContainerState BuildContainerState(IEntity entity, ulong playerId)
   {
      // The combined collection may be null; every property read below is then null, and
      // OwnedByPlayer is left null rather than false.
      IPropertyCollection? properties = entity.GetCombinedPropertyCollection();
      IBitFieldProperty? flags = properties?.GetBitFieldProperty(1991u);
      // Zero is treated as no container and is stored as null in ContainerId.
      ulong containerId = entity.ContainerId();
      IArrayProperty? contents = properties?.GetArrayProperty(268444089u);
      // ContentsCount is null when the array is missing but 0 when it is present and empty;
      // Contents and Tags follow the same null-for-missing convention.
      return new ContainerState
      {
         Byte268437683 = properties?.GetBytePropertyValue(268437683u),
         Byte268437754 = properties?.GetBytePropertyValue(268437754u),
         Byte268439175 = properties?.GetBytePropertyValue(268439175u),
         Byte268443977 = properties?.GetBytePropertyValue(268443977u),
         OwnedByPlayer = properties != null ? entity.IsOwnedBy(playerId) : null,
         ContentsCount = contents != null ? contents.PropertiesOrEmpty<IProperty>().Count() : null,
         Contents = DescribeArray(contents),
         Byte1288 = properties?.GetBytePropertyValue(1288u),
         Byte727 = properties?.GetBytePropertyValue(727u),
         OwnerId = entity.OwnerId,
         ContainerId = containerId != 0 ? containerId : null,
         BitField1991 = flags?.RawValue,
         Byte268437038 = properties?.GetBytePropertyValue(268437038u),
         Summary = PropertySummary.Describe(properties),
         Tags = DescribeTags(properties)
      };
   }
   private static string? DescribeTags(IPropertyCollection? properties)
   {
      IArrayProperty? tags = properties?.GetArrayProperty(268449037u);
      if (tags == null)
      {
         return null;
      }
      // Each tag is itself an array whose Int64 property 268443373 is formatted; a tag lacking it
      // contributes the text null, so the joined list always has one entry per tag.
      return string.Join(",", tags.PropertiesOrEmpty<IArrayProperty>().Select(tag => tag.GetInt64PropertyValue(268443373u)).Select(FormatValue));
   }
   internal static ItemTooltip CreateTooltip(
      IEntity entity,
      ulong playerId,
      GateClass gateClass,
      ContainmentKind containment,
      string? ruleName,
      PickupDestination destination
   )
   {
      // The weenie-type enum is read from the weenie collection, not the combined one; when it is
      // absent, both the raw value and the typed value are null.
      IEnumProperty? structure = entity.WeeniePropertyCollection?.GetEnumProperty(287u);
      ItemTooltip tooltip = new();
      tooltip.SetInstanceId(entity.InstanceId);
      tooltip.SetWeenieId(entity.WeenieId);
      tooltip.SetWeenieTypeValue(structure?.UInt32Value);
      // A C# enum cast accepts values the enum does not name, so unknown types still produce a
      // non-null WeenieType alongside the raw number.
      tooltip.SetWeenieType((WeenieType?)structure?.UInt32Value);
      tooltip.SetName(entity.Name);
      tooltip.SetGateClass(gateClass);
      tooltip.SetContainment(containment);
      tooltip.SetRuleName(ruleName);
      tooltip.SetDestination(destination);
      tooltip.SetContainerState(BuildContainerState(entity, playerId));
      // The dump is built only for open-chest items; building it refreshes the entity
      // synchronously, so other containments skip that cost and leave the dump null.
      tooltip.SetPropertyDump(containment == ContainmentKind.OpenChest ? DumpInstanceProperties(entity) : null);
      return tooltip;
   }
   private static List<string> DumpInstanceProperties(IEntity entity)
   {
      // Blocks until the entity is refreshed so the instance properties read next are current; a
      // missing property list yields an empty dump.
      entity.UpdateAsync().GetAwaiter().GetResult();
      List<string> lines = [];
      IReadOnlyList<IProperty>? properties = entity.InstanceProperties?.Properties;
      if (properties != null)
      {
         foreach (IProperty property in properties)
         {
            AppendProperty(lines, property, "");
         }
      }
      return lines;
   }
   private static void AppendProperty(List<string> lines, IProperty? property, string indent)
   {
      // The cap is checked before each line is added, and each call adds at most one line, so the
      // dump never exceeds MaxDumpLines and a long array is cut off part-way with no marker.
      if (property == null || lines.Count >= MaxDumpLines)
      {
         return;
      }
      // An array prints a header line with no value and then its elements, each nesting level
      // indented by two more spaces.
      if (property is IArrayProperty array)
      {
         lines.Add($"{indent}0x{property.PropertyId:X8} {property.PropertyName} [{property.Type}]");
         foreach (IProperty child in array.PropertiesOrEmpty<IProperty>())
         {
            AppendProperty(lines, child, indent + "  ");
         }
         return;
      }
      // Int64 values are printed directly as sixteen hex digits, so 255 appears as
      // 0x00000000000000FF and -1 as sixteen F digits.
      string? value = property is IInt64Property int64 ? (int64.Int64Value is { } raw ? $"0x{raw:X16}" : "null") : property.Value?.ToString() ?? "null";
      lines.Add($"{indent}0x{property.PropertyId:X8} {property.PropertyName}={value}");
   }
   /// <summary>
   /// Tooltip for one item: classifies it, finds the first enabled rule in
   /// sort order that matches, resolves the pickup destination and
   /// gathers the evidence shown with it.
   /// </summary>
   internal static ItemTooltip BuildTooltip(
      IDdoGameDataProvider provider,
      IEntity player,
      IEntity item,
      ulong playerId,
      CharacterConfig settings,
      RuleOptions slots,
      Dictionary<uint, GateClass> gateClasses,
      List<InventoryItem> inventory
   )
   {
      IEnumProperty? structure = item.WeeniePropertyCollection?.GetEnumProperty(287u);
      WeenieType? weenieType = (WeenieType?)structure?.UInt32Value;
      uint? weenieTypeValue = structure?.UInt32Value;
      // The out value is discarded; only the class feeds rule matching, destination gating and the
      // tooltip.
      GateClass gateClass = GateClassification.GetGateClass(item, provider, gateClasses, out _);
      // The class index is rebuilt from the provider on every call and passed to each rule match.
      EntitySourceData index = new EntitySourceData(LocationSnapshot.Capture(provider), Scooper.Status, gateClass, weenieTypeValue);
      Rule? rule = null;
      // Rules are tried by ascending SortOrder with disabled ones skipped, and the first match
      // wins; OrderBy is stable, so rules sharing a SortOrder keep their list order.
      foreach (Rule current in settings.Rules.OrderBy(r => r.SortOrder).Where(r => r.Enabled))
      {
         if (EntityRuleMatcher.Matches(player, item, current, gateClass, weenieTypeValue, slots, provider, settings, index))
         {
            rule = current;
            break;
         }
      }
      // Without a known weenie type the lookup is skipped and the item counts as not searched.
      bool searched = weenieType.HasValue && GatheringBags.Accepts(weenieType, item.WeenieId, inventory, GatheringBags.StackInfo(item.GetCombinedPropertyCollection()));
      // When no rule matched, an empty rule name is passed; the resolved destination is then
      // adjusted by the gate class.
      PickupDestination destination = DestinationRouter.Route(DestinationClassifier.Classify(item, weenieType, searched, rule?.Name ?? string.Empty), gateClass);
      // Evidence is gathered even when nothing matched, using a default rule, and its Kind becomes
      // the containment passed to CreateTooltip.
      RouteProbe evidence = RouteProber.Probe(player, item, rule ?? new Rule(), slots, provider);
      ItemTooltip tooltip = CreateTooltip(item, playerId, gateClass, evidence.Kind, rule?.Name, destination);
      TooltipText.Apply(tooltip, evidence, settings.DefaultPickupRange);
      return tooltip;
   }
   /// <summary>
   /// Summarizes every listed inventory item. With backfill, the player's
   /// properties and each item's contents array are re-read first.
   /// </summary>
   internal static InventoryScan ScanInventory(
      IDdoGameDataProvider provider,
      IEntity player,
      List<InventoryItem> items,
      bool backfill
   )
   {
      if (backfill)
      {
         // Backfill runs before anything is read, so the player state and the item summaries below
         // see the refreshed values.
         player.UpdateProperties(BackfillPropertyIds).GetAwaiter().GetResult();
         BackfillContents(items, provider);
      }
      // When this returns null, the used-slot count is stored as null.
      IInventoryOptions? inventory = provider.GetInventoryOptionsAsync().GetAwaiter().GetResult();
      InventoryScan scan = new();
      scan.SetPlayerState(RouteProber.GetRewardToken(player));
      scan.SetUsedSlots(inventory?.CurrentUsedInventorySlots);
      foreach (InventoryItem item in items)
      {
         scan.Items().Add(Summarize(item, provider));
      }
      return scan;
   }
   private static void BackfillContents(List<InventoryItem> items, IDdoGameDataProvider provider)
   {
      foreach (InventoryItem item in items)
      {
         IEntity? entity = provider.GetEntityAsync(item.InstanceId()).GetAwaiter().GetResult();
         IArrayProperty? contents;
         // Missing or deleted entities are skipped, and contents are replaced only when the
         // refreshed property is an array, so the item otherwise keeps the contents it already
         // carried.
         if (entity != null && !entity.IsDeleted)
         {
            entity.UpdateAsync().GetAwaiter().GetResult();
            contents = entity.GetProperty(268449078u) as IArrayProperty;
            if (contents != null)
            {
               item.SetContents(contents);
            }
         }
      }
   }
   private static ItemSummary Summarize(InventoryItem item, IDdoGameDataProvider provider)
   {
      ItemSummary summary = new();
      summary.SetInstanceId(item.InstanceId());
      summary.SetWeenieId(item.WeenieId());
      summary.SetName(item.Name());
      summary.SetContainerId(item.ContainerId());
      summary.SetQuantity(item.Quantity());
      // Items without a contents array get only their identity fields and no counts.
      if (item.Contents() == null)
      {
         return summary;
      }
      foreach (IArrayProperty entry in item.Contents().PropertiesOrEmpty<IArrayProperty>())
      {
         int? weenie = entry.GetInt32PropertyValue(268449077u);
         // Entries without a weenie id are skipped entirely, so they add neither a count nor a
         // name.
         if (!weenie.HasValue)
         {
            continue;
         }
         uint weenieId = (uint)weenie.Value;
         // A missing count adds zero, and repeated weenie ids are summed: entries of 3 and 2 for
         // the same id give 5.
         int count = entry.GetInt32PropertyValue(268449080u).GetValueOrDefault();
         summary.Counts()[weenieId] = summary.Counts().TryGetValue(weenieId, out int existing) ? (existing + count) : count;
         // The same static cache is passed to every lookup; an empty result leaves any earlier
         // name for that id in place, and otherwise the latest name wins.
         string? name = ItemLookup.WeenieName(entry, provider.GetWeenieProperties, WeenieNameCache);
         if (!string.IsNullOrEmpty(name))
         {
            summary.Names()[weenieId] = name;
         }
      }
      return summary;
   }
   /// <summary>
   /// Live tooltip state for one item: whether it still exists, its
   /// container state, and whether the player owns it directly or through
   /// its owning container. Optionally also whether the container view is
   /// on screen.
   /// </summary>
   internal static LiveItemState ReadLiveState(IDdoGameDataProvider provider, IEntity? item, ulong playerId, bool checkView)
   {
      LiveItemState state = new();
      // A missing or deleted item returns at once with only Exists set, to false.
      state.SetExists(item != null && !item.IsDeleted);
      if (!state.Exists())
      {
         return state;
      }
      // The listed ids are refreshed before the container state is rebuilt from them.
      item!.UpdateProperties(LivePropertyIds).GetAwaiter().GetResult();
      state.SetContainer(BuildContainerState(item, playerId));
      ulong? ownerId = item.OwnerId;
      state.SetOwnedByPlayer(ownerId == playerId);
      if (!state.OwnedViaContainer())
      {
         ownerId = item.OwnerId;
         // A null owner id compares false here, so no lookup happens; otherwise ownership through
         // a container holds only when the owner's own owner is the player, one level up.
         if (ownerId > 0)
         {
            IEntity? owner = provider.GetEntityAsync(ownerId.Value).GetAwaiter().GetResult();
            state.SetOwnedViaContainer(owner != null && owner.OwnerId == playerId);
         }
      }
      if (checkView)
      {
         // The view counts as open whenever the sdk reports any location for that UI element.
         state.SetViewOpen(provider.GetUiElementLocationAsync(268438083u).GetAwaiter().GetResult().HasValue);
      }
      return state;
   }
   /// <summary>
   /// Includes every top-level id that BuildContainerState and DescribeTags read, so a live refresh
   /// covers the whole container state.
   /// </summary>
   internal static readonly uint[] LivePropertyIds = [268437683u, 268444089u, 1288u, 727u, 268443977u, 268437754u, 268439175u, 1991u, 268437038u, 268449038u, 268449037u];
   /// <summary>
   /// Refreshed on the player only when ScanInventory runs with backfill.
   /// </summary>
   internal static readonly uint[] BackfillPropertyIds = [268440728u];
   /// <summary>
   /// Static, so the same dictionary is handed to the name lookup in every Summarize call.
   /// </summary>
   private static readonly Dictionary<uint, string> WeenieNameCache = [];
   /// <summary>
   /// Re-reads a container live and returns it only when the player owns
   /// it, directly or through a player-owned parent; null otherwise.
   /// </summary>
   internal static ContainerCheck? CheckContainer(IDdoGameDataProvider provider, ulong containerId, ulong playerId)
   {
      // Missing or deleted containers return null, the same as containers the player does not own.
      IEntity? container = provider.GetEntityAsync(containerId).GetAwaiter().GetResult();
      if (container == null || container.IsDeleted)
      {
         return null;
      }
      bool ownedByPlayer = container.OwnerId == playerId;
      bool viaParent = false;
      // Only one parent level is checked: a container whose owner belongs to the player passes,
      // but a deeper chain does not.
      if (!ownedByPlayer && container.OwnerId.HasValue && container.OwnerId.GetValueOrDefault() > 0)
      {
         IEntity? parent = provider.GetEntityAsync(container.OwnerId.Value).GetAwaiter().GetResult();
         viaParent = parent != null && parent.OwnerId == playerId;
      }
      if (!ownedByPlayer && !viaParent)
      {
         return null;
      }
      IEnumProperty? structure = container.WeeniePropertyCollection?.GetEnumProperty(287u);
      ContainerCheck check = new();
      check.SetInstanceId(container.InstanceId);
      check.SetWeenieId(container.WeenieId);
      check.SetWeenieType((WeenieType?)structure?.UInt32Value);
      check.SetName(container.Name);
      check.SetViaParent(viaParent);
      return check;
   }
}

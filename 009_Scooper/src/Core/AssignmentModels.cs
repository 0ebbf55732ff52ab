/*
 * The values AssignmentPresenters builds for the dashboard's Assignment tab, written from its
 * calls: an item's tooltip with its container state, a summary of the character's bags, the live
 * state of one item and a checked container; plus the small readers the presenters use.
 */
using Scooper.Assignment;
using Scooper.Rules;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Properties;

namespace Scooper.Core;

internal sealed class ContainerState
{
    public byte? Byte268437683 { get; init; }
    public byte? Byte268437754 { get; init; }
    public byte? Byte268439175 { get; init; }
    public byte? Byte268443977 { get; init; }
    public bool? OwnedByPlayer { get; init; }
    public int? ContentsCount { get; init; }
    public string? Contents { get; init; }
    public byte? Byte1288 { get; init; }
    public byte? Byte727 { get; init; }
    public ulong? OwnerId { get; init; }
    public ulong? ContainerId { get; init; }
    public long? BitField1991 { get; init; }
    public byte? Byte268437038 { get; init; }
    public string? Summary { get; init; }
    public string? Tags { get; init; }
}

internal sealed class ItemTooltip
{
    private ulong instanceId;
    private uint? weenieId, weenieTypeValue;
    private WeenieType? weenieType;
    private string? name, ruleName, reach;
    private GateClass gateClass;
    private ContainmentKind containment;
    private PickupDestination destination;
    private ContainerState? containerState;
    private List<string>? propertyDump;

    public void SetInstanceId(ulong value) => instanceId = value;
    public void SetWeenieId(uint? value) => weenieId = value;
    public void SetWeenieTypeValue(uint? value) => weenieTypeValue = value;
    public void SetWeenieType(WeenieType? value) => weenieType = value;
    public void SetName(string? value) => name = value;
    public void SetGateClass(GateClass value) => gateClass = value;
    public void SetContainment(ContainmentKind value) => containment = value;
    public void SetRuleName(string? value) => ruleName = value;
    public void SetDestination(PickupDestination value) => destination = value;
    public void SetContainerState(ContainerState value) => containerState = value;
    public void SetPropertyDump(List<string>? value) => propertyDump = value;
    public void SetReach(string? value) => reach = value;
    public ulong InstanceId() => instanceId;
    public uint? WeenieId() => weenieId;
    public uint? WeenieTypeValue() => weenieTypeValue;
    public WeenieType? WeenieType() => weenieType;
    public string? Name() => name;
    public GateClass GateClass() => gateClass;
    public ContainmentKind Containment() => containment;
    public string? RuleName() => ruleName;
    public PickupDestination Destination() => destination;
    public ContainerState? ContainerState() => containerState;
    public List<string>? PropertyDump() => propertyDump;
    public string? Reach() => reach;
}

/// <summary>One item the character carries; a bag holds a contents array of weenie counts.</summary>
internal sealed class InventoryItem
{
    private IArrayProperty? contents;

    public InventoryItem(ulong instanceId, uint? weenieId, string? name, ulong? containerId, int? quantity, IArrayProperty? contents)
    {
        Id = instanceId;
        Weenie = weenieId;
        ItemName = name;
        Container = containerId;
        Count = quantity;
        this.contents = contents;
    }

    private ulong Id { get; }
    private uint? Weenie { get; }
    private string? ItemName { get; }
    private ulong? Container { get; }
    private int? Count { get; }
    public ulong InstanceId() => Id;
    public uint? WeenieId() => Weenie;
    public string? Name() => ItemName;
    public ulong? ContainerId() => Container;
    public int? Quantity() => Count;
    public IArrayProperty? Contents() => contents;
    public void SetContents(IArrayProperty value) => contents = value;
}

internal sealed class ItemSummary
{
    private ulong instanceId;
    private uint? weenieId;
    private string? name;
    private ulong? containerId;
    private int? quantity;
    private readonly Dictionary<uint, int> counts = [];
    private readonly Dictionary<uint, string> names = [];

    public void SetInstanceId(ulong value) => instanceId = value;
    public void SetWeenieId(uint? value) => weenieId = value;
    public void SetName(string? value) => name = value;
    public void SetContainerId(ulong? value) => containerId = value;
    public void SetQuantity(int? value) => quantity = value;
    public ulong InstanceId() => instanceId;
    public uint? WeenieId() => weenieId;
    public string? Name() => name;
    public ulong? ContainerId() => containerId;
    public int? Quantity() => quantity;
    public Dictionary<uint, int> Counts() => counts;
    public Dictionary<uint, string> Names() => names;
}

internal sealed class InventoryScan
{
    private long? playerState;
    private uint? usedSlots;
    private readonly List<ItemSummary> items = [];

    public void SetPlayerState(long? value) => playerState = value;
    public void SetUsedSlots(uint? value) => usedSlots = value;
    public long? PlayerState() => playerState;
    public uint? UsedSlots() => usedSlots;
    public List<ItemSummary> Items() => items;
}

internal sealed class LiveItemState
{
    private bool exists, ownedByPlayer, ownedViaContainer, viewOpen;
    private ContainerState? container;

    public void SetExists(bool value) => exists = value;
    public void SetContainer(ContainerState value) => container = value;
    public void SetOwnedByPlayer(bool value) => ownedByPlayer = value;
    public void SetOwnedViaContainer(bool value) => ownedViaContainer = value;
    public void SetViewOpen(bool value) => viewOpen = value;
    public bool Exists() => exists;
    public ContainerState? Container() => container;
    public bool OwnedByPlayer() => ownedByPlayer;
    public bool OwnedViaContainer() => ownedViaContainer;
    public bool ViewOpen() => viewOpen;
}

internal sealed class ContainerCheck
{
    private ulong instanceId;
    private uint? weenieId;
    private WeenieType? weenieType;
    private string? name;
    private bool viaParent;

    public void SetInstanceId(ulong value) => instanceId = value;
    public void SetWeenieId(uint? value) => weenieId = value;
    public void SetWeenieType(WeenieType? value) => weenieType = value;
    public void SetName(string? value) => name = value;
    public void SetViaParent(bool value) => viaParent = value;
    public ulong InstanceId() => instanceId;
    public uint? WeenieId() => weenieId;
    public WeenieType? WeenieType() => weenieType;
    public string? Name() => name;
    public bool ViaParent() => viaParent;
}

internal static class Hex
{
    internal static string Format(ulong value) => $"0x{value:X16}";
}

internal static class PropertySummary
{
    /// <summary>How many properties the collection holds, and its name when it has one.</summary>
    internal static string Describe(IPropertyCollection? properties) =>
        properties == null ? "no properties" : $"{properties.Properties?.Count ?? 0} properties{(string.IsNullOrEmpty(properties.Name) ? "" : " (" + properties.Name + ")")}";
}

internal static class ItemLookup
{
    /// <summary>The weenie's name for a contents entry, read once per weenie id and kept in the cache.</summary>
    internal static string? WeenieName(IArrayProperty entry, Func<uint, IPropertyCollection?> weenieProperties, Dictionary<uint, string> cache)
    {
        if (entry.GetInt32PropertyValue(268449077u) is not { } weenie)
            return null;
        uint id = (uint)weenie;
        if (!cache.TryGetValue(id, out string? name))
        {
            name = weenieProperties(id)?.Name;
            if (!string.IsNullOrEmpty(name))
                cache[id] = name;
        }
        return name;
    }
}

internal static class TooltipText
{
    /// <summary>The distance to the item or its container against the range that applies.</summary>
    internal static void Apply(ItemTooltip tooltip, RouteProbe probe, float defaultRange)
    {
        float range = PickupDistance.Resolve(probe.UsablePickupRange, probe.ItemPropertyRangeWhenKnown, defaultRange);
        tooltip.SetReach(probe.DistanceMeters == float.MaxValue
            ? $"distance unknown (range {range:F1}m)"
            : $"{probe.DistanceMeters:F1}m to {(probe.InContainer ? "container" : "item")} (range {range:F1}m)");
    }
}

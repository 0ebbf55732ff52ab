/*
 * The engine's small helper types that no file of the part held, written from their callers in
 * ScoopEngine, Pursuit, Coroutine and the rule matcher: the frame clock, the status and event
 * queues the plugin fills, the pursuit's game side, gathering bags, destinations, pending-pickup
 * verification, quest context, pickup spacing and the rule matcher's option records.
 */
using System.Collections.Concurrent;
using Scooper.Assignment;
using Scooper.Configuration;
using Scooper.Core;
using Scooper.Frame.Threads;
using Scooper.Rules;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Properties;

namespace Scooper.Frame.Threads
{
    /// <summary>
    /// One frame's clock. Now and UptimeSeconds both hold milliseconds since the plugin started (the
    /// callers measure their "Seconds" intervals in milliseconds); TickCount counts frames.
    /// </summary>
    internal readonly record struct FrameContext(double Now, long TickCount)
    {
        public double UptimeSeconds => Now;
    }

    /// <summary>One coroutine wait: tick gap, elapsed time, condition, timeout and its reason.</summary>
    internal interface ICoroutineStep
    {
        long MinInterval { get; }
        double MinSeconds { get; }
        Func<bool>? Condition { get; }
        double Timeout { get; }
        string Reason { get; }
    }
}

namespace Scooper
{
    /// <summary>A wait yielded by Pursuit; times are in the frame clock's milliseconds.</summary>
    internal sealed class YieldAction : ICoroutineStep
    {
        public long MinInterval { get; private init; }
        public double MinSeconds { get; private init; }
        public Func<bool>? Condition { get; private init; }
        public double Timeout { get; private init; }
        public string Reason { get; private init; } = string.Empty;

        internal static YieldAction Wait(string reason, long minInterval) => new() { Reason = reason, MinInterval = minInterval };

        internal static YieldAction Wait(string reason, double minMs, long minInterval) => new() { Reason = reason, MinSeconds = minMs, MinInterval = minInterval };

        internal static YieldAction Wait(string reason, Func<bool> condition, long minInterval, double timeoutMs) =>
            new() { Reason = reason, Condition = condition, MinInterval = minInterval, Timeout = timeoutMs };
    }

    /// <summary>The game side of a pursuit, acting through the host's provider.</summary>
    internal class PursuitSite(IDdoGameDataProvider provider)
    {
        internal bool Select(ulong id)
        {
            if (provider.GetEntityAsync(id).GetAwaiter().GetResult() == null)
                return false;
            provider.SelectObject(id);
            return true;
        }

        internal bool DialogOpen() => EngineEvents.DialogOpen;
        internal ulong? SemanticCurrent() => provider.GetSelectedObjectId();
        internal void NativeSelect(ulong id) => provider.SelectObject(id);
        internal void Hold(uint input) => provider.SendInput(input);
        internal void Release(uint input) => provider.ReleaseInput(input);
        internal void Command(ulong id) => provider.UseObject(id);

        internal void DismissDialog()
        {
            provider.SelectDialogOption(0);
            EngineEvents.DialogOpen = false;
        }
    }

    /// <summary>
    /// The plugin's running state shown on the dashboard; Log keeps the latest lines.
    /// </summary>
    internal sealed class ScoopStatus
    {
        private const int MaxLines = 200;
        private readonly ConcurrentQueue<string> lines = new();

        public bool Enabled { get; set; }
        public ulong? OpenChestId { get; set; }
        public ulong? OtherContainerId { get; set; }
        public int? ChallengeRating { get; set; }
        public int? ReaperLevel { get; set; }
        public string StatusText { get; set; } = string.Empty;
        public int PickedUpCount { get; set; }
        public IReadOnlyList<string> Lines => lines.ToArray();

        public void Log(string line)
        {
            lines.Enqueue($"{DateTime.Now:HH:mm:ss} {line}");
            Scooper.Log.Info(line);
        }

        /// <summary>Drops the oldest lines beyond the kept count.</summary>
        public void Refresh()
        {
            while (lines.Count > MaxLines && lines.TryDequeue(out _)) { }
        }

        public void Reset()
        {
            Enabled = false;
            OpenChestId = null;
            OtherContainerId = null;
            ChallengeRating = null;
            ReaperLevel = null;
            StatusText = string.Empty;
            PickedUpCount = 0;
            lines.Clear();
        }
    }

    /// <summary>Game events queued by the plugin's handlers and drained on the game thread.</summary>
    internal static class EngineEvents
    {
        internal static readonly ConcurrentQueue<ulong> RemovedObjects = new();
        internal static readonly ConcurrentQueue<ulong> MovedObjects = new();
        internal static readonly ConcurrentQueue<ulong> UseFailures = new();
        internal static readonly ConcurrentQueue<ulong> ExamineResponses = new();
        internal static volatile bool DialogOpen;

        internal static void Clear()
        {
            RemovedObjects.Clear();
            MovedObjects.Clear();
            UseFailures.Clear();
            ExamineResponses.Clear();
            DialogOpen = false;
        }
    }
}

namespace Scooper.Engine
{
    internal static class EntityStateExtensions
    {
        /// <summary>An entity the client has removed from the world is treated as deleted.</summary>
        extension(ISimpleEntity entity)
        {
            internal bool IsDeleted => entity.EntityState == EntityState.Removed;
        }
    }

    /// <summary>
    /// Gathering bags: character-owned entities with a contents array (268449078) whose entries hold
    /// a weenie id (268449077) and a count (268449080).
    /// </summary>
    internal static class GatheringBags
    {
        private const uint ContentsId = 268449078u;
        private const uint EntryWeenieId = 268449077u;
        private const uint EntryCountId = 268449080u;

        internal static List<InventoryItem> Discover(IEnumerable<IEntity> candidates, ulong characterId) =>
            candidates.Where(e => e.OwnerId == characterId && e.GetProperty(ContentsId) is IArrayProperty)
                .Select(e => new InventoryItem(e.InstanceId, e.WeenieId, e.Name, e.OwnerId, null, (IArrayProperty)e.GetProperty(ContentsId))).ToList();

        internal static void Refresh(List<InventoryItem> bags, IDdoGameDataProvider provider)
        {
            foreach (InventoryItem bag in bags)
            {
                IEntity? entity = provider.GetEntityAsync(bag.InstanceId()).GetAwaiter().GetResult();
                if (entity == null || entity.IsDeleted)
                    continue;
                entity.UpdateAsync().GetAwaiter().GetResult();
                if (entity.GetProperty(ContentsId) is IArrayProperty contents)
                    bag.SetContents(contents);
            }
        }

        private static IEnumerable<IArrayProperty> Entries(IEnumerable<InventoryItem> bags, uint weenieId) =>
            bags.SelectMany(b => b.Contents().PropertiesOrEmpty<IArrayProperty>()).Where(e => (uint?)e.GetInt32PropertyValue(EntryWeenieId) == weenieId);

        /// <summary>A bag accepts an item when it already holds a stack of that weenie.</summary>
        internal static bool Accepts(WeenieType? weenieType, uint? weenieId, List<InventoryItem> bags, int? stack) =>
            weenieId.HasValue && Entries(bags, weenieId.Value).Any();

        internal static int? StackInfo(IPropertyCollection? properties) => properties?.GetInt32PropertyValue(EntryCountId);

        internal static bool NeedsInventorySlot(WeenieType? weenieType, bool toGatheringBag) => !toGatheringBag;

        internal static int? Quantity(List<InventoryItem> bags, uint? weenieId) =>
            weenieId.HasValue && bags.Count > 0 ? Entries(bags, weenieId.Value).Sum(e => e.GetInt32PropertyValue(EntryCountId).GetValueOrDefault()) : null;
    }

    /// <summary>Where a pickup lands, decided from its type, rule and bag.</summary>
    internal static class DestinationClassifier
    {
        private const WeenieType CurrencyType = (WeenieType)0x000F0081;

        internal static PickupDestination Classify(IEntity entity, WeenieType? weenieType, bool toGatheringBag, string ruleName)
        {
            if (weenieType == CurrencyType || ruleName == "Currency")
                return PickupDestination.Wallet;
            return toGatheringBag ? PickupDestination.GatheringBag : PickupDestination.Inventory;
        }
    }

    /// <summary>Objects that are not containable items are used in place, except wallet pickups.</summary>
    internal static class DestinationRouter
    {
        internal static PickupDestination Route(PickupDestination destination, GateClass gateClass) =>
            gateClass == GateClass.ContainableItem || destination == PickupDestination.Wallet ? destination : PickupDestination.TriggerUse;
    }

    internal static class EntityFilter
    {
        /// <summary>Only entities with a weenie type can be picked up.</summary>
        internal static bool IsPickupType(IEntity entity, uint? typeValue) => typeValue.HasValue;
    }

    /// <summary>Closes the loot panel once a use was confirmed through it.</summary>
    internal static class LootPanel
    {
        internal static void Close(IDdoGameDataProvider provider) =>
            provider.SendUiEvent(268438083u, new MouseEvent { EventType = MouseEventType.RightButtonClick });
    }

    /// <summary>The challenge rating and reaper level of the current quest.</summary>
    internal sealed class QuestContext
    {
        public int? ChallengeRating { get; private set; }
        public int? ReaperLevel { get; private set; }

        internal bool Update(int? challengeRating, int? reaperLevel)
        {
            if (challengeRating == ChallengeRating && reaperLevel == ReaperLevel)
                return false;
            ChallengeRating = challengeRating;
            ReaperLevel = reaperLevel;
            return true;
        }

        internal void Reset() => Update(null, null);
    }

    /// <summary>Keeps consecutive pickup attempts at least the profile's spacing apart.</summary>
    internal sealed class PickupSpacing
    {
        private double last = double.NegativeInfinity;

        internal bool IsReady(in FrameContext frame, float spacingMs) => frame.Now - last >= spacingMs;
        internal void MarkAttempt(in FrameContext frame) => last = frame.Now;
        internal void Reset() => last = double.NegativeInfinity;
    }

    /// <summary>A pickup whose use was sent, with the baselines its verification compares against.</summary>
    internal sealed class PendingPickup
    {
        public ulong EntityId { get; set; }
        public string Name { get; set; } = string.Empty;
        public string RuleName { get; set; } = string.Empty;
        public PickupDestination Destination { get; set; }
        public uint? WeenieId { get; set; }
        public double StartedMs { get; set; }
        public GateClass GateClass { get; set; }
        public bool ReservedForMe { get; set; }
        public bool ReservationLost { get; set; }
        public double NextReservationCheckMs { get; set; }
        public bool IsChest { get; set; }
        public bool IsSealed { get; set; }
        public bool SingleUse { get; set; }
        public byte? ActivatedBefore { get; set; }
        public bool OpenedBefore { get; set; }
        public ulong? ContainerId { get; set; }
        public double VerifyAtMs { get; set; }
        public long? WalletBefore { get; set; }
        public int? BagQuantityBefore { get; set; }
        /// <summary>Set by the removal and use-failure events drained from EngineEvents.</summary>
        public bool Removed { get; set; }
        public bool UseFailed { get; set; }
    }

    /// <summary>What one verification pass saw of a pending pickup.</summary>
    internal sealed class VerifyObservation
    {
        public double NowMs { get; set; }
        public bool EntityExists { get; set; }
        public long? WalletNow { get; set; }
        public int? BagQuantityNow { get; set; }
        public bool UiConfirmed { get; set; }
        public bool UsedByMe { get; set; }
        public bool ContainerFlagsCleared { get; set; }
        public bool ToggleActivated { get; set; }
        public bool Opened { get; set; }
        public bool NoLongerVisible { get; set; }
        public bool OwnedByMe { get; set; }
        public bool OwnedByMyContainer { get; set; }
    }

    /// <summary>Pickups whose use was sent and whose landing is not yet verified.</summary>
    internal sealed class PendingPickups
    {
        private readonly List<PendingPickup> items = new();

        public IReadOnlyList<PendingPickup> Items => items;
        public void Add(PendingPickup pickup) => items.Add(pickup);
        public void Remove(PendingPickup pickup) => items.Remove(pickup);
        public bool Contains(ulong entityId) => items.Any(p => p.EntityId == entityId);
        public bool HasAny() => items.Count > 0;
        public void Clear() => items.Clear();

        private IEnumerable<PendingPickup> WithActive(PendingPickup? active) => active == null ? items : items.Append(active);

        public void OnRemoved(ulong entityId, PendingPickup? active)
        {
            foreach (PendingPickup p in WithActive(active).Where(p => p.EntityId == entityId))
                p.Removed = true;
        }

        /// <summary>A moved item has its reservation read again on the next verification.</summary>
        public void OnMoved(ulong entityId, PendingPickup? active)
        {
            foreach (PendingPickup p in WithActive(active).Where(p => p.EntityId == entityId))
                p.NextReservationCheckMs = 0;
        }

        /// <summary>A use failure belongs to the pickup in flight, else to the latest pending one.</summary>
        public void OnUseFailure(PendingPickup? active)
        {
            PendingPickup? target = active ?? items.LastOrDefault();
            if (target != null)
                target.UseFailed = true;
        }

        /// <summary>Settlement waits the ledger's slack for the destination and gate class.</summary>
        public static double VerifyDelayMs(PickupDestination destination, GateClass gateClass) => PickupLedger.SettlementSlackMs(destination, gateClass);

        /// <summary>
        /// Proof for the destination confirms at any time; a use failure fails at once; once the
        /// verify time passes, a vanished item is ambiguous and one still present has failed.
        /// </summary>
        public static VerifyOutcome Evaluate(PendingPickup pickup, VerifyObservation seen)
        {
            bool owned = seen.OwnedByMe || seen.OwnedByMyContainer;
            bool landed = pickup.Destination switch
            {
                PickupDestination.Wallet => seen.WalletNow > pickup.WalletBefore,
                PickupDestination.GatheringBag => seen.BagQuantityNow > pickup.BagQuantityBefore || owned,
                PickupDestination.TriggerUse => seen.UiConfirmed || seen.UsedByMe || seen.ToggleActivated || seen.NoLongerVisible
                                                || seen.ContainerFlagsCleared || (seen.Opened && !pickup.OpenedBefore),
                _ => owned,
            };
            if (landed && !pickup.ReservationLost)
                return VerifyOutcome.Confirmed;
            if (pickup.UseFailed || pickup.ReservationLost)
                return VerifyOutcome.Failed;
            if (seen.NowMs < pickup.VerifyAtMs)
                return VerifyOutcome.Pending;
            return seen.EntityExists && !pickup.Removed ? VerifyOutcome.Failed : VerifyOutcome.AmbiguousDestroy;
        }
    }
}

namespace Scooper.Combine
{
    /// <summary>The open reward window and the spell-point restore counts low-mana rules read.</summary>
    internal sealed class CombineCycleState(ulong? rewardId)
    {
        public int SpellPointRestoreCount { get; init; }
        public int SpellPointItemCount { get; init; }
        public ulong? CurrentRewardId() => rewardId is > 0 ? rewardId : null;
    }
}

namespace Scooper.Rules
{
    using global::Scooper.Combine;
    using global::Scooper.Engine;

    /// <summary>The open chest (personal container) and the open reward container.</summary>
    internal sealed class RuleOptions(ScoopStatus status)
    {
        public ulong? PersonalContainerId { get; } = status.OpenChestId;
        public ulong? RewardContainerId { get; } = status.OtherContainerId;
    }

    /// <summary>Where the character is and the gate of the item, as the conditions read them.</summary>
    internal sealed class EntitySourceData(LocationFacts location, ScoopStatus status, GateClass gateClass, uint? typeValue)
    {
        public LocationFacts Location { get; } = location;
        public GateContext Gate { get; } = new(gateClass, typeValue);
        public CombineCycleState Cycle { get; } = new(status.OtherContainerId);
        public ulong? OpenChestId { get; } = status.OpenChestId;
    }

    internal sealed record GateContext(GateClass GateClass, uint? TypeValue);

    internal static class GateCheck
    {
        internal static bool IsGateAllowed(Rule rule, GateContext gate) => GateClassification.IsGateAllowed(gate.GateClass, rule, gate.TypeValue);

        internal static string DescribeGateAllowance(Rule rule, GateContext gate, out bool allowed)
        {
            allowed = IsGateAllowed(rule, gate);
            return $"{(allowed ? "pass" : "FAIL")}: gate {gate.GateClass} (type 0x{gate.TypeValue:X8})";
        }
    }

    internal static class ConditionEvaluator
    {
        /// <summary>An item in the open chest counts unless the rule refuses chest loot.</summary>
        internal static bool IsItemInChest(Rule rule, bool chestOpen) => chestOpen && rule.ChestLoot != LootOverride.No;

        internal static string GetChestStateDescription(LootOverride chestLoot, bool chestOpen) =>
            $"{(chestOpen ? "open" : "not open")}, chest loot {chestLoot}";
    }

    /// <summary>Structural detection, location and the rule's conditions.</summary>
    internal static class DetectionMatcher
    {
        internal static bool MatchesPosture(IEntity item, Rule rule) => Matching.MatchesRule(item, rule);

        internal static bool Matches(IEntity player, IEntity item, Rule rule, RuleOptions options, EntitySourceData source, bool lootFromChests, float lowManaPercent)
        {
            bool chestOpen = item.OwnerId is > 0 && item.OwnerId == options.PersonalContainerId;
            return LocationGate.Passes(rule, source.Location)
                   && Matching.ConditionsSatisfied(player, item, rule, source.Cycle, source.Gate, chestOpen, lowManaPercent);
        }
    }

    /// <summary>A rule names an item for someone else when its loot state marks it used and restricted.</summary>
    internal static class RecipientRules
    {
        internal static bool IsRestricted(byte? lootState, bool ownerOnly, bool personal) => lootState == 1 && (ownerOnly || personal);

        internal static bool NamesOtherRecipient(IPropertyCollection? properties, ulong playerId) =>
            AssigneeReader.IsAssignedToOther(AssigneeReader.ReadAssignee(properties), playerId);
    }

    internal sealed class RouteProbe
    {
        public Assignment.ContainmentKind Kind { get; set; }
        public float DistanceMeters { get; set; } = float.MaxValue;
        public float? ItemPropertyRangeWhenKnown { get; set; }
        public bool InContainer { get; set; }
        public float? UsablePickupRange { get; set; }
    }

    internal static class RangeMatcher
    {
        private const float LandblockSize = 160f;

        internal static float DistanceMeters(int ax, int ay, System.Numerics.Vector3 a, int bx, int by, System.Numerics.Vector3 b) =>
            System.Numerics.Vector3.Distance(new(LandblockSize * ax + a.X, LandblockSize * ay + a.Y, a.Z), new(LandblockSize * bx + b.X, LandblockSize * by + b.Y, b.Z));

        /// <summary>Items in an open reward window are in reach; others within the resolved range.</summary>
        internal static bool WithinRange(RouteProbe probe, Rule rule, bool nonReceptive, bool treatAsHeld, float defaultRange)
        {
            if (treatAsHeld && probe.Kind == Assignment.ContainmentKind.RewardContainer)
                return true;
            return probe.DistanceMeters <= PickupDistance.Resolve(probe.UsablePickupRange, probe.ItemPropertyRangeWhenKnown, defaultRange);
        }
    }

    /// <summary>The rule's range wins over the item's own range, which wins over the default.</summary>
    internal static class PickupDistance
    {
        internal static float Resolve(float? ruleRange, float? itemRange, float defaultRange) => ruleRange ?? itemRange ?? defaultRange;
    }

    internal sealed class EntityClassification
    {
        public bool OwnerOnly { get; set; }
        public bool Personal { get; set; }
        public WeenieType? WeenieType { get; set; }
        public bool InContainer { get; set; }
        public bool IsCraftingStation { get; set; }
        public string Label { get; set; } = string.Empty;
    }

    internal static class PropertyReader
    {
        /// <summary>A 32-bit property value read as unsigned.</summary>
        internal static long FromPropertyIntValue(int value) => (uint)value;
    }
}

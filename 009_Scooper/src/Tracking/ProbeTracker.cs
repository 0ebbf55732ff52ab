/*
 * Keeps up to eight watch sessions at once, one per item id, each holding a baseline inventory
 * snapshot and the item's starting state. Open starts a session, and later events are fed in: item
 * updates through Observe, inventory snapshots through RecordInventory, chat notices through
 * RecordNotice, pickups directly or through the pending queue, and verification results. Events
 * that carry an item id go to that item's session. Events without one go to the session interacted
 * with most recently whose destination fits. Callers poll AnyExpired and CloseExpired with the
 * current time, or call CloseAll, and each closed session becomes a report from
 * ProbeReportBuilder.
 */
using System.Collections.Generic;
using System.Linq;
using Scooper.Assignment;
using Scooper.Probe;
using CalroZo.Sdk.Ddo.Enums;

namespace Scooper.Tracking;

internal class ProbeTracker {

    /// <summary>
    /// Milliseconds after the first interaction before a session closes, and also the age at which
    /// pending pickup ids are dropped.
    /// </summary>
    internal const double QuietWindowMs = 4500;
    /// <summary>
    /// Milliseconds a session that was never interacted with may stay open, counted from StartedAt.
    /// </summary>
    internal const double IdleTimeoutMs = 10000;
    internal const int MaxProbes = 8;
    /// <summary>
    /// Pending queue capacity (64); once it is full, the oldest id is dropped for each new one.
    /// </summary>
    internal const int MaxPending = 0x40;
    internal const string CanOnlyBeLootedByKey = "Inventory_Item_m_iidCanOnlyBeLootedBy";
    internal const string AlternateLootersKey = "Inventory_AlternateLootersArray";

    private const WeenieType CorpseWeenieType = (WeenieType)41943169;

    /// <summary>
    /// Kept in opening order, so index 0 is always the oldest session and is the one evicted when
    /// the cap is reached.
    /// </summary>
    private readonly List<ActiveProbe> probes = [];
    /// <summary>
    /// Item ids seen while sessions are open but not yet resolved into pickups, each stamped with
    /// the time it was queued.
    /// </summary>
    private readonly List<(ulong ItemId, double At)> pending = [];

    public int Count => probes.Count;
    public IReadOnlyList<ActiveProbe> Probes => probes;

    public bool IsTracking(ulong itemId) => probes.Any(p => p.ItemId == itemId);
    public ActiveProbe? Find(ulong itemId) => probes.FirstOrDefault(p => p.ItemId == itemId);

    /// <summary>
    /// Returns the report of an evicted session, or null. It also returns null when the item is
    /// already tracked, in which case nothing is added and the caller cannot tell this apart from a
    /// plain open.
    /// </summary>
    public ProbeReport? Open(
        ProbeTarget target, InventorySnapshot baseline,
        ProbeInitiator initiator, ulong characterId, double now, string label,
        uint? areaId, uint? triggerId = null) {
        if (IsTracking(target.Id)) {
            return null;
        }

        ProbeReport? evicted = null;
        // With eight sessions open, the ninth Open first removes the oldest one and closes it with
        // CapEvicted, so the count never goes above MaxProbes.
        if (probes.Count >= MaxProbes) {
            ActiveProbe oldest = probes[0];
            probes.RemoveAt(0);
            evicted = ProbeReportBuilder.Build(oldest, now, areaId, ProbeCloseReason.CapEvicted);
        }

        probes.Add(new ActiveProbe {
            ItemId = target.Id,
            Initiator = initiator,
            TriggerId = triggerId,
            StartedAt = now,
            InteractedAt = initiator == ProbeInitiator.Manual ? now : null,
            Label = label,
            CharacterId = characterId,
            StartAreaId = areaId,
            Target = target,
            Baseline = baseline,
            LastState = target.State
        });
        // PeakOverlap records the most other sessions ever open beside each one. For example,
        // opening a third session raises every session's PeakOverlap to at least 2.
        foreach (ActiveProbe probe in probes) {
            if (probes.Count - 1 > probe.PeakOverlap) {
                probe.PeakOverlap = probes.Count - 1;
            }
        }
        return evicted;
    }

    /// <summary>
    /// Picks, among interacted sessions that pass the filter, the one with the latest InteractedAt.
    /// Because the test is &gt;=, a tie goes to the session later in the list, that is, the one
    /// opened later. Sessions never interacted with are never chosen.
    /// </summary>
    private ActiveProbe? SelectLatest(System.Func<ActiveProbe, bool>? filter = null) {
        ActiveProbe? best = null;
        foreach (ActiveProbe probe in probes) {
            if (probe.InteractedAt == null) {
                continue;
            }
            if (filter != null && !filter(probe)) {
                continue;
            }
            if (best == null || probe.InteractedAt >= best.InteractedAt) {
                best = probe;
            }
        }
        return best;
    }

    private static bool IsWalletProbe(ActiveProbe probe) => probe.Target.Destination == PickupDestination.Wallet;
    private static bool IsNotWalletProbe(ActiveProbe probe) => probe.Target.Destination != PickupDestination.Wallet;
    private static bool IsBagOrTriggerProbe(ActiveProbe probe) =>
        probe.Target.Destination == PickupDestination.GatheringBag ||
        probe.Target.Destination == PickupDestination.TriggerUse;
    private static bool IsCorpseProbe(ActiveProbe probe) => probe.Target.Type == CorpseWeenieType;

    public void MarkInteracted(ulong itemId, double now) {
        ActiveProbe? probe = Find(itemId);
        if (probe == null) { return; }
        // Only the first interaction counts. Later calls do not move InteractedAt, so they do not
        // extend the quiet window.
        probe.InteractedAt ??= now;
    }

    public bool Discard(ulong itemId) {
        ActiveProbe? probe = Find(itemId);
        // Only sessions whose Initiator is the enum's zero value can be discarded, and they are
        // removed without building a report.
        if (probe == null || probe.Initiator != 0) {
            return false;
        }
        probes.Remove(probe);
        return true;
    }

    public void Observe(ulong itemId, ItemUpdate update, double now) {
        ActiveProbe? probe = Find(itemId);
        if (probe == null) {
            return;
        }
        // An update saying the item no longer exists marks it gone once and skips every other
        // field of that update.
        if (!update.Exists) {
            if (!probe.IsGone) {
                probe.IsGone = true;
                probe.GoneAt = now;
            }
            return;
        }
        if (update.State != null) {
            // Diffs against the last observed state, falling back to the target's opening state
            // and then to an empty ItemState, so the first update is compared with the baseline.
            RecordStateChanges(probe, probe.LastState ?? probe.Target.State ?? new ItemState(), update.State, now);
            probe.LastState = update.State;
            if (update.State.ToggleState == 1 && !probe.ToggledAt.HasValue) {
                probe.ToggledAt = now;
            }
            if (update.State.HasBeenUsedOnce == 1) {
                // UsedOnceAt is set only when the item was not already marked used once at the
                // start, so an item that was already used does not count as newly used.
                if (probe.Target.State?.HasBeenUsedOnce != 1 && !probe.UsedOnceAt.HasValue) {
                    probe.UsedOnceAt = now;
                }
            }
        }
        if (update.UsedByMe && !probe.UsedByMeAt.HasValue) {
            probe.UsedByMeAt = now;
        }
        // A rise in the used-by count is treated as use by someone else. Only the first time is
        // kept.
        if ((update.UsedByOther || update.UsedByCountRose) && !probe.UsedByOtherAt.HasValue) {
            probe.UsedByOtherAt = now;
        }
    }

    public void MarkDisappeared(ulong itemId, double now) {
        ActiveProbe? probe = Find(itemId);
        if (probe == null) { return; }
        probe.DisappearedAt ??= now;
    }

    public void RecordSighting(ulong itemId) {
        ActiveProbe? probe = Find(itemId);
        if (probe != null) { probe.SightingCount++; }
    }

    public void RecordRemoval(ulong itemId) {
        ActiveProbe? probe = Find(itemId);
        if (probe != null) { probe.RemovalCount++; }
    }

    public void RecordInventory(InventorySnapshot snapshot, double now) {
        // Currency changes go to the latest wallet session and count changes to the latest
        // non-wallet session, each measured against that session's own baseline.
        ActiveProbe? walletProbe = SelectLatest(IsWalletProbe);
        if (walletProbe != null) {
            InventorySnapshot baseline = walletProbe.Baseline ?? new InventorySnapshot();
            if (snapshot.Money.HasValue && baseline.Money.HasValue) {
                long delta = snapshot.Money.Value - baseline.Money.Value;
                // A zero delta leaves an earlier nonzero delta in place, and each new nonzero
                // delta replaces it. MoneyChangedAt keeps only the first change.
                if (delta != 0) {
                    walletProbe.MoneyDelta = delta;
                    walletProbe.MoneyChangedAt ??= now;
                }
            }
        }

        ActiveProbe? itemProbe = SelectLatest(IsNotWalletProbe);
        if (itemProbe != null) {
            InventorySnapshot baseline = itemProbe.Baseline ?? new InventorySnapshot();
            if (snapshot.ItemCount.HasValue && baseline.ItemCount.HasValue) {
                int delta = snapshot.ItemCount.Value - baseline.ItemCount.Value;
                if (delta != 0) {
                    itemProbe.ItemCountDelta = delta;
                    itemProbe.ItemCountChangedAt ??= now;
                }
            }
        }

        ActiveProbe? bagProbe = SelectLatest(IsBagOrTriggerProbe);
        if (bagProbe == null) { return; }
        InventorySnapshot bagBaseline = bagProbe.Baseline ?? new InventorySnapshot();
        // Compares every container in the snapshot with the bag session's baseline by container
        // id. A key missing on one side counts as 0, so an item type that appears with 2 gives
        // Before 0 and After 2.
        foreach (ContainerSnapshot container in snapshot.Containers) {
            ContainerSnapshot? previous = bagBaseline.Containers.FirstOrDefault(b => b.Id == container.Id);
            // The key set joins current and baseline keys, so types that are now fully gone still
            // show as a drop to 0.
            HashSet<uint> keys = [.. container.Counts.Keys];
            if (previous != null) {
                keys.UnionWith(previous.Counts.Keys);
            }
            foreach (uint key in keys) {
                int beforeCount = previous != null && previous.Counts.TryGetValue(key, out int oldCount) ? oldCount : 0;
                int afterCount = container.Counts.TryGetValue(key, out int newCount) ? newCount : 0;
                string containerText = ProbeText.Describe(container.Id);
                string keyText = ProbeText.Describe((uint?)key);
                ContainerChange? existing = bagProbe.ContainerChanges.FirstOrDefault(
                    change => change.Container == containerText && change.Key == keyText);
                if (beforeCount == afterCount) {
                    if (existing != null) {
                        existing.After = afterCount;
                    }
                    continue;
                }
                // Before always stays the baseline count and only After follows later snapshots.
                // For example, baseline 3, then 5, then 4 leaves one change recording 3 to 4.
                if (existing != null) {
                    existing.After = afterCount;
                } else {
                    container.Names.TryGetValue(key, out string? itemName);
                    bagProbe.ContainerChanges.Add(new ContainerChange {
                        Container = containerText,
                        ContainerType = container.Type?.ToString(),
                        ContainerName = container.Name,
                        ContainerOwnerId = container.OwnerId,
                        ContainerSlot = container.Slot,
                        Key = keyText,
                        ItemName = itemName,
                        Before = beforeCount,
                        After = afterCount,
                        At = now
                    });
                }
            }
        }
    }

    /// <summary>
    /// Success notices go to bag or trigger sessions, except the guild renown notice, which goes to
    /// corpse sessions. Any other outcome goes to the latest interacted session of any kind.
    /// </summary>
    public void RecordNotice(ChatNotice notice, double now) {
        string outcome = ProbeText.Outcome(notice.Text, notice.Detail);
        System.Func<ActiveProbe, bool>? filter = null;
        if (outcome == "Success") {
            System.Func<ActiveProbe, bool> selected;
            if (!(notice.Text == "Guild Renown Awarded")) {
                selected = IsBagOrTriggerProbe;
            } else {
                selected = IsCorpseProbe;
            }
            filter = selected;
        }
        ActiveProbe? probe = SelectLatest(filter);
        if (probe == null) {
            return;
        }
        probe.Notices.Add(new NoticeRecord {
            Text = notice.Text,
            Detail = notice.Detail,
            Channel = ProbeText.Describe(notice.Channel),
            Outcome = outcome,
            At = now
        });
    }

    /// <summary>
    /// Queues an id only while some session is open and only once per id.
    /// </summary>
    public void QueuePending(ulong itemId, double now) {
        if (probes.Count == 0) {
            return;
        }
        if (pending.Any(p => p.ItemId == itemId)) {
            return;
        }
        if (pending.Count >= MaxPending) {
            pending.RemoveAt(0);
        }
        pending.Add((itemId, now));
    }

    public IReadOnlyList<ulong> PendingIds => pending.Select(p => p.ItemId).ToList();

    /// <summary>
    /// A null item leaves the id queued, so it can still be resolved later or dropped by
    /// PrunePending.
    /// </summary>
    public void ResolvePending(ulong itemId, AcquiredItem? item, double now) {
        if (item == null) {
            return;
        }
        pending.RemoveAll(p => p.ItemId == itemId);
        RecordPickup(item, now);
    }

    public void PrunePending(double now) {
        if (probes.Count == 0) {
            pending.Clear();
            return;
        }
        // An id queued at time 1000 is dropped at the first prune at or after 5500.
        pending.RemoveAll(p => now - p.At >= QuietWindowMs);
    }

    public void RecordPickup(AcquiredItem item, double now) {
        ActiveProbe? probe = SelectLatest(IsNotWalletProbe);
        if (probe == null) {
            return;
        }
        string itemText = ProbeText.Describe(item.ItemId);
        // Skips the session's own item and any item already recorded, matching on the described id
        // text.
        if (item.ItemId == probe.ItemId || probe.Pickups.Any(p => p.Item == itemText)) {
            return;
        }
        probe.Pickups.Add(new PickupRecord {
            Item = itemText,
            Source = ProbeText.Describe(item.Source),
            Type = item.Type?.ToString(),
            Name = item.Name,
            Path = item.InMyContainer ? "MyContainer" : "Me",
            At = now
        });
    }

    public void RecordVerification(ulong itemId, Scooper.VerifyOutcome outcome, VerifyDetail detail, double now) {
        ActiveProbe? probe = Find(itemId);
        if (probe == null) {
            return;
        }
        probe.VerifyOutcome = outcome;
        probe.VerifiedAt = now;
        probe.VerifyDetail = detail;
    }

    /// <summary>
    /// Each field is compared separately, and only fields whose value differs are recorded, under
    /// these fixed names.
    /// </summary>
    private static void RecordStateChanges(ActiveProbe probe, ItemState before, ItemState after, double now) {
        RecordChange(probe, "Toggle_State", before.ToggleState, after.ToggleState, now);
        RecordChange(probe, "Toggle_OneShot", before.ToggleOneShot, after.ToggleOneShot, now);
        RecordChange(probe, "Usage_CanBeUsedOnlyOnce", before.CanBeUsedOnlyOnce, after.CanBeUsedOnlyOnce, now);
        RecordChange(probe, "Usage_HasBeenUsedOnce", before.HasBeenUsedOnce, after.HasBeenUsedOnce, now);
        RecordChange(probe, "UsedByMe", before.UsedByMe, after.UsedByMe, now);
        RecordChange(probe, "Usage_HasBeenUsedBy_Count", before.UsedByCount, after.UsedByCount, now);
        RecordChange(probe, "Usage_HasBeenUsedBy_Entries", before.UsedByEntries, after.UsedByEntries, now);
        RecordChange(probe, "Physics_InWorld", before.InWorld, after.InWorld, now);
        RecordChange(probe, "Physics_NotDetectable", before.NotDetectable, after.NotDetectable, now);
        RecordChange(probe, "OwnerId", before.OwnerId, after.OwnerId, now);
        RecordChange(probe, "ContainerId", before.ContainerId, after.ContainerId, now);
        RecordChange(probe, "Container_Slot", before.ContainerSlot, after.ContainerSlot, now);
        RecordChange(probe, "Inventory_CanBeContained", before.CanBeContained, after.CanBeContained, now);
        RecordChange(probe, ProbeTracker.CanOnlyBeLootedByKey, before.CanOnlyBeLootedBy, after.CanOnlyBeLootedBy, now);
        RecordChange(probe, ProbeTracker.AlternateLootersKey, before.AlternateLooters, after.AlternateLooters, now);
    }

    private static void RecordChange(ActiveProbe probe, string name, object? before, object? after, double now) {
        // Uses object.Equals, so boxed values of the same type and value compare as equal, and two
        // nulls count as unchanged.
        if (object.Equals(before, after)) {
            return;
        }
        StateChange? existing = probe.StateChanges.FirstOrDefault(change => change.Name == name);
        if (existing == null) {
            probe.StateChanges.Add(new StateChange {
                Name = name,
                Before = ToDisplay(before),
                After = ToDisplay(after),
                At = now
            });
        } else {
            // Keeps the first Before and timestamp for each field name. If a value later returns
            // to its original, the entry stays with Before equal to After.
            existing.After = ToDisplay(after);
        }
    }

    /// <summary>
    /// Ids are shown through ProbeText.Describe, flags as lowercase true or false, null as the word
    /// null, and anything else through ToString.
    /// </summary>
    private static string ToDisplay(object? value) => value switch {
        null => "null",
        ulong id => ProbeText.Describe(id),
        bool flag => flag ? "true" : "false",
        _ => value.ToString()
    };

    public bool AnyExpired(double now) => probes.Any(p => IsExpired(p, now));

    /// <summary>
    /// A session never interacted with expires IdleTimeoutMs after it started, for example 1000
    /// gives 11000. One interacted with at 2000 expires at 6500, however many events come later.
    /// </summary>
    private static bool IsExpired(ActiveProbe probe, double now) =>
        probe.InteractedAt == null ? now >= probe.StartedAt + IdleTimeoutMs : now >= probe.InteractedAt.Value + QuietWindowMs;

    public List<ProbeReport> CloseExpired(double now, uint? areaId) {
        List<ProbeReport> reports = [];
        // Materialises the expired set before removing, so the list is not changed while it is
        // being enumerated.
        foreach (ActiveProbe probe in probes.Where(p => IsExpired(p, now)).ToList()) {
            probes.Remove(probe);
            // A session that was interacted with closes as Finalized. One that was never touched
            // closes as TimedOut.
            ProbeCloseReason reason = probe.InteractedAt.HasValue ? ProbeCloseReason.Finalized : ProbeCloseReason.TimedOut;
            reports.Add(ProbeReportBuilder.Build(probe, now, areaId, reason));
        }
        return reports;
    }

    public List<ProbeReport> CloseAll(double now, uint? areaId, ProbeCloseReason reason) {
        // Reports are built before the list is cleared, and every open session gets the same
        // caller-supplied reason.
        List<ProbeReport> reports = probes.Select(p => ProbeReportBuilder.Build(p, now, areaId, reason)).ToList();
        probes.Clear();
        return reports;
    }
}

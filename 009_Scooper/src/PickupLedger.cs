/*
 * Keeps the run's pickups and judges each one against the signals observed in its window. The Mark
 * methods flag entries that match a selection or mission ID, scanning a target passed alongside
 * the list as well. Judge then reads those flags together with a CollectionLedger and returns
 * Confirmed, Failed, AmbiguousDestroy or Pending.
 */
using System.Collections.Generic;
using System.Linq;

using Scooper.Assignment;

namespace Scooper;

/// <summary>
/// The run's verdict ledger
/// </summary>
internal class PickupLedger
{
    internal const double UnmappedSlackMs = 2_000;
    internal const double MappedSlackMs = 4_000;

    /// <summary>
    /// Trigger-object gates and wallet or gathering-bag pickups settle on the longer slack.
    /// </summary>
    internal static double SettlementSlackMs(Assignment.PickupDestination destination, Assignment.GateClass gateClass) =>
        gateClass is GateClass.TriggerObject
                     || destination is Assignment.PickupDestination.Wallet or Assignment.PickupDestination.GatheringBag
            ? MappedSlackMs
            : UnmappedSlackMs;

    /// <summary>
    /// Insertion order matters, because MarkAltResolution stops at the first abandoned and
    /// unresolved entry.
    /// </summary>
    private readonly List<Pickup> ledger = new();

    public bool Any => ledger.Count > 0;
    public IReadOnlyList<Pickup> All => ledger.AsReadOnly();

    public bool HasMissionID(ulong missionID) => ledger.Any(p => p.ID == missionID);

    public void Add(Pickup p) => ledger.Add(p);

    public void Drop(Pickup p) => ledger.Remove(p);

    public void Clear() => ledger.Clear();

    public void MarkAltResolution(Pickup target)
    {
        // Append checks the target after the ledger's own entries, and only one pickup is flagged
        // per call, so an earlier ledger entry wins over the target.
        foreach (var p in ledger.Append(target))
        {
            if (p is { PursueAbandoned: true, AltResolutionSeen: false })
            {
                p.AltResolutionSeen = true;
                return;
            }
        }
    }

    public void MarkGearClean(ulong selectionID, Pickup target)
    {
        // Unlike MarkAltResolution, this marks every matching pickup, and a null SourceSelectionID
        // never equals selectionID.
        foreach (var p in ledger.Append(target))
        {
            if (p is { SourceSelectionID: var id } && id == selectionID)
            {
                p.SourceGearClean = true;
            }
        }
    }

    public void MarkUnmapped(ulong missionID, Pickup target)
    {
        foreach (var p in ledger.Append(target))
        {
            if (p is { ID: var id } && id == missionID)
            {
                p.UnmappedGate = true;
            }
        }
    }

    /// <summary>
    /// The verdict for one judged pickup from the collection signals observed in its window.
    /// </summary>
    public static VerifyOutcome Judge(Pickup pickup, CollectionLedger observations)
    {
        // An unmapped, interactable gate that was never pursued and never saw a source interaction
        // counts as collected. The exception is when its source gear was marked clean and the gear
        // count has not closed.
        if (pickup.Interactable && pickup.UnmappedGate && !pickup.Pursued && !pickup.SourceInteractSeen
            && (!pickup.SourceGearClean || observations.GearCountClosed))
        {
            return VerifyOutcome.Confirmed;
        }

        if (pickup.PursueAbandoned && pickup.AltResolutionSeen && !pickup.Pursued
            && (pickup.UnmappedGate || !observations.CommandFailure))
        {
            return VerifyOutcome.Confirmed;
        }

        // An effect move counts as landed loot only when no gear check is armed.
        var lootLanded = observations.LootLanded || (observations.EffectMoved && !pickup.GearCheckArmed);

        if (pickup.Class == GateClass.TriggerObject && lootLanded)
        {
            return VerifyOutcome.Confirmed;
        }

        // A bag drop is discounted once a destroy has consumed the pickup.
        var bagDropped = observations.BagDrop && !pickup.DestroyConsumed;

        // Quantities must strictly exceed the expected amount. For example, with a CurrencyAmount
        // of 50, a CreditDelta of 50 does not confirm but 51 does, and a missing amount or delta
        // never confirms.
        var collected = pickup.Dest_ switch
        {
            PickupDestination.TriggerUse => lootLanded || bagDropped || observations.XPGain || pickup.UnmappedGate || observations.FactionGain,
            PickupDestination.Wallet => pickup.CurrencyAmount is { } amount && observations.CreditDelta is { } delta && delta > amount,
            PickupDestination.GatheringBag => (pickup.QuantityGranted is { } granted && observations.BagGain is { } gain && gain > granted)
                                              || observations.InventoryMoved
                                              || observations.NoticePack,
            PickupDestination.Equipment => observations.InventoryMoved,
            PickupDestination.Inventory => observations.InventoryMoved || observations.NoticePack,
            _ => false
        };

        if (collected)
        {
            return VerifyOutcome.Confirmed;
        }

        // Past the deadline, a command failure on a mapped gate, or clean source gear, fails the
        // pickup. Otherwise a non-default destination becomes AmbiguousDestroy, and the default
        // destination is taken as Confirmed.
        if (observations.ElapsedMs >= pickup.DeadlineMs)
        {
            if ((observations.CommandFailure && !pickup.UnmappedGate) || pickup.SourceGearClean)
            {
                return VerifyOutcome.Failed;
            }

            return pickup.Dest_ != default ? VerifyOutcome.AmbiguousDestroy : VerifyOutcome.Confirmed;
        }

        return VerifyOutcome.Pending;
    }
}

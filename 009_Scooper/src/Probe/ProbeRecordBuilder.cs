/*
 * Builds a PickupProbeRecord from a closed ProbeCapture in three steps. Evidence folds the
 * capture's timestamps, before and after states, wallet, slot, bag, new-owned and alert data into
 * one ProbeEvidence flag set. Transition picks a single label from that set and the field changes,
 * and Landed decides from the set, the opening containment and the destination whether the item
 * reached the character. Build copies the capture and these results into the record and compares
 * the landing result with Scooper's verify outcome when one exists.
 */
using System;
using System.Linq;
using Scooper.Assignment;

namespace Scooper.Probe;

/// <summary>
/// Turns a closed capture into its record: which evidence was seen, what happened to
/// the entity, and whether the item landed with the character.
/// </summary>
internal static class ProbeRecordBuilder
{
    /// <summary>Evidence that the item reached the character.</summary>
    private const ProbeEvidence LandingEvidence = ProbeEvidence.Reparented | ProbeEvidence.Wallet | ProbeEvidence.Bag | ProbeEvidence.Slot | ProbeEvidence.NewOwned | ProbeEvidence.Alert;

    /// <summary>Evidence that the entity reacted to being used.</summary>
    private const ProbeEvidence UseEvidence = ProbeEvidence.Destroyed | ProbeEvidence.LeftWorld | ProbeEvidence.UsedByMe | ProbeEvidence.Toggled | ProbeEvidence.Broken | ProbeEvidence.BookPanel | ProbeEvidence.UsedOnce;

    /// <summary>Evidence that the entity is no longer in the world.</summary>
    private const ProbeEvidence GoneEvidence = ProbeEvidence.Destroyed | ProbeEvidence.LeftWorld;

    /// <summary>
    /// Each call gets a new Guid, so building the same capture twice gives two ids. QuestChanged is
    /// true only when both quest ids are known and differ.
    /// </summary>
    public static PickupProbeRecord Build(ProbeCapture capture, double closedAt, uint? questDid, ProbeCloseReason reason)
    {
        ProbeEvidence evidence = Evidence(capture);
        ProbeTransition transition = Transition(capture, evidence);
        bool landed = Landed(capture.Open, evidence);
        PickupProbeEvents.Open open = capture.Open;
        VerifyOutcome? outcome = capture.VerifyOutcome;

        // VerdictAgrees is true when Confirmed matches landed: Confirmed with landed true, or
        // another outcome with landed false. Confirmed with landed false gives false, and no
        // outcome gives null.
        PickupProbeRecord record = new()
        {
            Id = Guid.NewGuid().ToString("N"),
            Sequence = capture.Sequence,
            Instance = ProbeFormat.Format(capture.EntityId),
            Character = ProbeFormat.Format(capture.CharacterId),
            QuestAtOpen = capture.QuestDid,
            QuestAtClose = questDid,
            QuestChanged = capture.QuestDid.HasValue && questDid.HasValue && capture.QuestDid != questDid,
            OpenedAt = capture.OpenedAt,
            OpenedUtc = capture.OpenedUtc,
            ClosedAt = closedAt,
            CloseReason = ProbeFormat.Format(reason),
            RequestId = capture.RequestId.HasValue ? ProbeFormat.Format(capture.RequestId) : null,
            Initiator = capture.Initiator,
            Zone = open.Zone,
            MoveCount = capture.MoveCount,
            IndexSize = capture.Index?.Entries.Count ?? 0,
            Item = new ProbeItem
            {
                Instance = ProbeFormat.Format(open.Instance),
                Weenie = ProbeFormat.Format(open.WeenieId),
                WeenieType = open.WeenieType?.ToString(),
                ClassName = open.ClassName,
                Name = open.Name,
                Containment = ProbeFormat.Format(open.Containment),
                GateClass = ProbeFormat.Format(open.GateClass),
                Distance = open.Distance,
                Destination = ProbeFormat.Format(open.Destination),
                Source = open.Source,
                Position = open.Position,
                Heading = open.Heading,
                State = open.State,
                Error = open.Error
            },
            Transition = ProbeFormat.Format(transition),
            DestroyedAt = capture.DestroyedAt,
            LeftWorldAt = capture.LeftWorldAt,
            UsedAt = capture.UsedAt,
            Landed = landed,
            VerdictAgrees = outcome.HasValue ? (outcome.Value == VerifyOutcome.Confirmed) == landed : null
        };

        record.FieldChanges.AddRange(capture.FieldChanges);
        record.Evidence.AddRange(ProbeFormat.Format(evidence));
        record.Detail = new ProbeEvidenceDetail
        {
            WalletDelta = capture.WalletDelta,
            Wallet = capture.Wallet,
            SlotDelta = capture.SlotDelta,
            Slot = capture.Slot,
            Reparented = capture.ReparentedAt.HasValue,
            ReparentedAt = capture.ReparentedAt,
            BookPanelAt = capture.BookPanelAt
        };
        record.Detail.BagChanges.AddRange(capture.BagChanges);
        record.Detail.NewOwned.AddRange(capture.NewOwned);
        record.Detail.Alerts.AddRange(capture.Alerts);

        // Verify detail exists only with an outcome; a missing PostState gives default values, and
        // a missing VerifiedAt uses closedAt.
        if (outcome.HasValue)
        {
            PostActionState state = capture.PostState ?? new PostActionState();
            record.Verify = new ProbeVerifyDetail
            {
                Outcome = ProbeFormat.Format(outcome.Value),
                At = capture.VerifiedAt.GetValueOrDefault(closedAt),
                Deleted = state.Deleted,
                InWorld = state.InWorld,
                ContainerId = state.ContainerId,
                WielderId = state.WielderId,
                OwnerId = state.OwnerId,
                StackSize = state.StackSize,
                InInventory = state.InInventory,
                Equipped = state.Equipped,
                AlertSeen = state.AlertSeen
            };
        }

        return record;
    }

    internal static ProbeEvidence Evidence(ProbeCapture capture)
    {
        // A missing open state gives defaults; a missing last state equals the first state, so no
        // before-and-after test below can fire.
        ProbeState before = capture.Open.State ?? new ProbeState();
        ProbeState after = capture.LastState ?? before;
        ProbeEvidence evidence = ProbeEvidence.None;

        if (capture.DestroyedAt.HasValue || capture.DestroyedSeen)
            evidence |= ProbeEvidence.Destroyed;

        // Leaving the world means InWorld went from nonzero to 0, or Hidden became 1 from any
        // other value.
        if ((before.InWorld != 0 && after.InWorld == 0) || (before.Hidden != 1 && after.Hidden == 1))
            evidence |= ProbeEvidence.LeftWorld;

        // A null UsedByMe counts as false on either side.
        if (!before.UsedByMe.GetValueOrDefault() && after.UsedByMe.GetValueOrDefault())
            evidence |= ProbeEvidence.UsedByMe;

        // A state change counts only if the entity was not already spent; Breakable 1 makes it
        // Broken, anything else Toggled.
        if (before.Spent != 1 && capture.StateChangedAt.HasValue)
            evidence |= before.Breakable == 1 ? ProbeEvidence.Broken : ProbeEvidence.Toggled;

        if (capture.UsedOnceAt.HasValue)
            evidence |= ProbeEvidence.UsedOnce;

        if (capture.BookPanelAt.HasValue)
            evidence |= ProbeEvidence.BookPanel;

        if (capture.ReparentedAt.HasValue)
            evidence |= ProbeEvidence.Reparented;

        // Only increases count; a drop in the wallet or slots adds no evidence.
        if (capture.WalletDelta > 0)
            evidence |= ProbeEvidence.Wallet;

        if (capture.SlotDelta > 0)
            evidence |= ProbeEvidence.Slot;

        // Any bag whose count rose is enough.
        if (capture.BagChanges.Any(change => change.After > change.Before))
            evidence |= ProbeEvidence.Bag;

        if (capture.NewOwned.Count > 0)
            evidence |= ProbeEvidence.NewOwned;

        // Alert results are compared as exact strings, so Success and Failure can both be set from
        // different alerts.
        if (capture.Alerts.Any(alert => alert.Result == "Success"))
            evidence |= ProbeEvidence.Alert;

        if (capture.Alerts.Any(alert => alert.Result == "Failure"))
            evidence |= ProbeEvidence.FailedAction;

        return evidence;
    }

    /// <summary>
    /// Destroyed takes priority over LeftWorld, and both take priority over field changes.
    /// </summary>
    internal static ProbeTransition Transition(ProbeCapture capture, ProbeEvidence evidence)
    {
        if ((evidence & ProbeEvidence.Destroyed) != ProbeEvidence.None)
            return ProbeTransition.Destroyed;

        if ((evidence & ProbeEvidence.LeftWorld) != ProbeEvidence.None)
            return ProbeTransition.LeftWorld;

        /* Looter bookkeeping changes on its own and says nothing about the entity. */
        if (!capture.FieldChanges.Any(change => change.Field != "Inventory_Item_m_iidCanOnlyBeLootedBy" && change.Field != "Inventory_AlternateLootersArray"))
            return ProbeTransition.Unchanged;

        // Reached only when some field other than the two looter fields changed; an empty change
        // list returns Unchanged above.
        return ProbeTransition.ChangedInPlace;
    }

    internal static bool Landed(PickupProbeEvents.Open open, ProbeEvidence evidence)
    {
        // For contained items or trigger uses, any use or landing evidence counts; for example, a
        // toggled entity alone gives true.
        if (open.Containment != default || open.Destination == PickupDestination.TriggerUse)
            return (evidence & (UseEvidence | LandingEvidence)) != ProbeEvidence.None;

        // For a ground pickup, reparenting alone proves the item landed.
        if ((evidence & ProbeEvidence.Reparented) != ProbeEvidence.None)
            return true;

        // Otherwise the entity must be gone and a landing sign must also be present: Destroyed
        // with Wallet gives true, while Wallet alone or Destroyed alone gives false.
        return (evidence & GoneEvidence) != ProbeEvidence.None && (evidence & LandingEvidence) != ProbeEvidence.None;
    }
}

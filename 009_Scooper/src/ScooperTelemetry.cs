/*
 * Turns probe, pickup and verification values into stable text names, sorts chat messages into
 * Failure, Success or Other, formats ids as fixed-width hex, and defines the records
 * Newtonsoft.Json writes for each observed pickup attempt. The Telemetry helpers return plain
 * strings, and the record classes hold mostly string fields, so the written JSON carries names
 * rather than raw enum numbers. An OpenWindowProbeRecord is the root record; it holds one
 * TargetRecord, a list of ChangeRecord entries and one SideEffectRecord, which in turn holds lists
 * of bag, owned-item and alert records.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Scooper.Assignment;
using Scooper.Chat;
using Scooper.Probe;
using ScooperCore;
using CalroZo.Sdk.Chat;
using CalroZo.Sdk.WorldObjects;

namespace Scooper;

/// <summary>
/// Structured telemetry for Scooper.
/// </summary>
internal static class Telemetry
{
    // Probe evidence flags in their record order.
    private static readonly (ProbeEvidence Flag, string Name)[] ProbeEvidenceFlagNames =
    {
        (ProbeEvidence.Destroyed, "Destroyed"),
        (ProbeEvidence.LeftWorld, "LeftWorld"),
        (ProbeEvidence.UsedByMe, "UsedByMe"),
        (ProbeEvidence.Toggled, "Toggled"),
        (ProbeEvidence.Broken, "Broken"),
        (ProbeEvidence.BookPanel, "BookPanel"),
        (ProbeEvidence.Reparented, "Reparented"),
        (ProbeEvidence.Wallet, "Wallet"),
        (ProbeEvidence.Bag, "Bag"),
        (ProbeEvidence.Slot, "Slot"),
        (ProbeEvidence.NewOwned, "NewOwned"),
        (ProbeEvidence.Alert, "Alert"),
        (ProbeEvidence.FailedAction, "FailedAction"),
        (ProbeEvidence.UsedOnce, "UsedOnce"),
    };

    /// <summary>
    /// Each Name overload is a switch expression over fixed cases, so a value with no case, such as
    /// a number cast to the enum, gets a fallback name instead of an exception.
    /// </summary>
    public static string Name(ProbeInitiator v) => v switch
    {
        ProbeInitiator.Scooper => "Scooper",
        ProbeInitiator.Manual => "Manual",
        _ => "Unknown",
    };

    public static string Name(ProbeTransition v) => v switch
    {
        ProbeTransition.Unchanged => "Unchanged",
        ProbeTransition.ChangedInPlace => "ChangedInPlace",
        ProbeTransition.LeftWorld => "LeftWorld",
        ProbeTransition.Destroyed => "Destroyed",
        _ => "Unknown",
    };

    public static string Name(ProbeCloseReason v) => v switch
    {
        ProbeCloseReason.WindowElapsed => "WindowElapsed",
        ProbeCloseReason.CapEvicted => "CapEvicted",
        ProbeCloseReason.Interrupted => "Interrupted",
        _ => "Unknown",
    };

    /// <summary>
    /// The fallback is "Unmapped" rather than "Unknown" because GateClass.Unknown already maps to
    /// "Unknown", so the two cases stay apart in the output.
    /// </summary>
    public static string Name(GateClass v) => v switch
    {
        GateClass.ContainableItem => "ContainableItem",
        GateClass.TriggerObject => "TriggerObject",
        GateClass.WorldObject => "WorldObject",
        GateClass.Unknown => "Unknown",
        _ => "Unmapped",
    };

    public static string Name(PickupDestination v) => v switch
    {
        PickupDestination.TriggerUse => "TriggerUse",
        PickupDestination.Wallet => "Wallet",
        PickupDestination.GatheringBag => "GatheringBag",
        PickupDestination.Equipment => "Equipment",
        PickupDestination.Inventory => "Inventory",
        _ => "Unknown",
    };

    /// <summary>
    /// The written names differ from the member names here, so OpenChest becomes "Chest" and
    /// RewardContainer becomes "Reward".
    /// </summary>
    public static string Name(ContainmentKind v) => v switch
    {
        ContainmentKind.Ground => "Ground",
        ContainmentKind.OpenChest => "Chest",
        ContainmentKind.RewardContainer => "Reward",
        ContainmentKind.OtherContainer => "Container",
        _ => "Unknown",
    };

    public static string Name(VerifyOutcome v) => v switch
    {
        VerifyOutcome.Pending => "Pending",
        VerifyOutcome.Confirmed => "Confirmed",
        VerifyOutcome.Failed => "Failed",
        VerifyOutcome.AmbiguousDestroy => "AmbiguousDestroy",
        _ => "Unknown",
    };

    /// <summary>
    /// Coarse event family from the message's type and text.
    /// </summary>
    public static string ClassifyEvent(string? type, string text)
    {
        // The failure types are checked first, so a failure-type message whose text starts with
        // "You put " is still classed as Failure. The comparisons are exact and case-sensitive,
        // and a null type matches none of them.
        if (type == "Failed Action" || type == "Action Failed" ||
            type == "Failed Usage" || type == "Inventory Error")
        {
            return "Failure";
        }

        // The text test is ordinal and needs the trailing space, so "You put the coin away." gives
        // "Success" while "you put" or "You putter" do not. The null check lets a null text fall
        // through to "Other".
        if (type == "Guild Renown Awarded" ||
            (text != null && text.StartsWith("You put ", StringComparison.Ordinal)))
        {
            return "Success";
        }

        return "Other";
    }

    // --- Probe serialization helpers -----------------------------------------------------

    /// <summary>Evidence flags expanded by name, in record order.</summary>
    public static List<string> EvidenceNames(ProbeEvidence e)
    {
        List<string> names = new List<string>();
        // The loop walks the table rather than the bits, so names come out in table order, and set
        // bits with no table entry are dropped.
        foreach ((ProbeEvidence flag, string name) in ProbeEvidenceFlagNames)
        {
            // Example: a value with Bag and Destroyed set gives ["Destroyed", "Bag"], because
            // Destroyed comes first in the table. A value with no flags set gives an empty list.
            if ((e & flag) != 0)
            {
                names.Add(name);
            }
        }

        return names;
    }

    // Weenie ids and raw type values are printed as fixed-width hex.
    public static string Hex(ulong v) => $"0x{v:X16}";
    /// <summary>
    /// X8 pads to eight uppercase digits, so 255 gives "0x000000FF", and the 16-digit form above
    /// gives "0x00000000000000FF". A null input returns null, and null! only silences the nullable
    /// warning.
    /// </summary>
    public static string Hex(uint? v) => v.HasValue ? $"0x{v.Value:X8}" : null!;
}

/// <summary>
/// One Open Window probe session: what was open, and what the window produced.
/// </summary>
internal class OpenWindowProbeRecord
{
    /// <summary>
    /// Kind defaults to "probe", so every serialized record of this class carries that tag without
    /// the caller setting it.
    /// </summary>
    [JsonProperty("kind")]
    public string Kind { get; set; } = "probe";

    /// <summary>
    /// These identity fields are strings, so ids and times keep whatever text form the caller gives
    /// them.
    /// </summary>
    [JsonProperty("id")]          public string Id { get; set; }
    [JsonProperty("openedUtc")]   public string OpenedUtc { get; set; }
    [JsonProperty("initiator")]   public string Initiator { get; set; }
    [JsonProperty("inputAction")] public string InputAction { get; set; }
    [JsonProperty("characterId")] public string CharacterId { get; set; }

    /// <summary>
    /// The quest ids are nullable, so an unread id is written as null instead of 0.
    /// </summary>
    [JsonProperty("questIdAtOpen")]  public uint? QuestIdAtOpen { get; set; }
    [JsonProperty("questIdAtClose")] public uint? QuestIdAtClose { get; set; }
    [JsonProperty("areaChanged")]    public bool AreaChanged { get; set; }

    [JsonProperty("openMs")]         public double OpenMs { get; set; }
    /// <summary>
    /// The nullable millisecond fields are written as null when unset. OpenMs and ClosedMs are
    /// non-nullable and are written as 0 when unset.
    /// </summary>
    [JsonProperty("actedMs")]        public double? ActedMs { get; set; }
    [JsonProperty("closedMs")]       public double ClosedMs { get; set; }
    [JsonProperty("closeReason")]    public string CloseReason { get; set; }

    [JsonProperty("observeErrors")]  public int ObserveErrors { get; set; }
    [JsonProperty("snapshotError")]  public string SnapshotError { get; set; }
    [JsonProperty("overlapped")]     public int Overlapped { get; set; }
    [JsonProperty("bagsTracked")]    public int BagsTracked { get; set; }

    [JsonProperty("target")]         public TargetRecord Target { get; set; }

    [JsonProperty("transition")]     public string Transition { get; set; }
    /// <summary>
    /// The lists and SideEffects start out non-null, so callers can add to them at once and an
    /// empty session writes [] or an empty object instead of null.
    /// </summary>
    [JsonProperty("changes")]        public List<ChangeRecord> Changes { get; set; } = new List<ChangeRecord>();
    [JsonProperty("destroyEventMs")] public double? DestroyEventMs { get; set; }
    [JsonProperty("goneMs")]         public double? GoneMs { get; set; }
    [JsonProperty("updateEventCount")] public int UpdateEventCount { get; set; }
    [JsonProperty("sideEffects")]    public SideEffectRecord SideEffects { get; set; } = new SideEffectRecord();

    [JsonProperty("verdict")]        public ProbeVerdict Verdict { get; set; }
    /// <summary>
    /// Evidence is a list of names in the shape returned by Telemetry.EvidenceNames, which keeps
    /// the written flag order fixed.
    /// </summary>
    [JsonProperty("evidence")]       public List<string> Evidence { get; set; } = new List<string>();
    [JsonProperty("landed")]         public bool Landed { get; set; }
    /// <summary>
    /// VerdictAgrees is nullable, so it can be left null when no comparison was made.
    /// </summary>
    [JsonProperty("verdictAgrees")]  public bool? VerdictAgrees { get; set; }
}

internal class TargetRecord
{
    [JsonProperty("instanceId")]       public string InstanceId { get; set; }
    [JsonProperty("weenieId")]         public string WeenieId { get; set; }
    [JsonProperty("weenieType")]       public string WeenieType { get; set; }
    /// <summary>
    /// WeenieTypeRaw keeps the raw number next to the WeenieType string, so the written record
    /// still shows the underlying value.
    /// </summary>
    [JsonProperty("weenieTypeRaw")]    public uint? WeenieTypeRaw { get; set; }
    [JsonProperty("name")]             public string Name { get; set; }
    [JsonProperty("gateClass")]        public string GateClass { get; set; }
    [JsonProperty("containment")]      public string Containment { get; set; }
    [JsonProperty("ruleName")]         public string RuleName { get; set; }
    [JsonProperty("destination")]      public string Destination { get; set; }
    /// <summary>
    /// The distance and reach values are nullable floats and are written as null when not measured.
    /// </summary>
    [JsonProperty("distanceM")]        public float? DistanceM { get; set; }
    [JsonProperty("declaredReachM")]   public float? DeclaredReachM { get; set; }
    [JsonProperty("reachM")]           public float? ReachM { get; set; }
    [JsonProperty("before")]           public ProbeState Before { get; set; }
    [JsonProperty("instanceProperties")] public List<string> InstanceProperties { get; set; }
}

internal class ChangeRecord
{
    /// <summary>
    /// Before and After are strings, so a change to any property fits the same record shape
    /// whatever that property's value type is.
    /// </summary>
    [JsonProperty("property")]     public string Property { get; set; }
    [JsonProperty("before")]       public string Before { get; set; }
    [JsonProperty("after")]        public string After { get; set; }
    [JsonProperty("firstSeenMs")]  public double FirstSeenMs { get; set; }
}

internal class SideEffectRecord
{
    /// <summary>
    /// The single deltas are nullable so "no change seen" (null) stays apart from a measured zero.
    /// The lists default to empty so items can be appended without null checks.
    /// </summary>
    [JsonProperty("walletDelta")] public long? WalletDelta { get; set; }
    [JsonProperty("walletMs")]    public double? WalletMs { get; set; }
    [JsonProperty("slotDelta")]   public int? SlotDelta { get; set; }
    [JsonProperty("slotMs")]      public double? SlotMs { get; set; }
    [JsonProperty("bagDeltas")]   public List<BagDeltaRecord> BagDeltas { get; set; } = new List<BagDeltaRecord>();
    [JsonProperty("newOwned")]    public List<NewOwnedRecord> NewOwned { get; set; } = new List<NewOwnedRecord>();
    [JsonProperty("alerts")]      public List<AlertRecord> Alerts { get; set; } = new List<AlertRecord>();
    /// <summary>
    /// Reparented is a plain bool that defaults to false, while its time stays null until it is
    /// set.
    /// </summary>
    [JsonProperty("reparented")]  public bool Reparented { get; set; }
    [JsonProperty("reparentedMs")] public double? ReparentedMs { get; set; }
    [JsonProperty("bookPanelMs")] public double? BookPanelMs { get; set; }
}

/*
 * The engine's hooks into the pickup probe. The probe recorder (Probe/PickupProbe.cs) stays out of
 * the build: it needs a recorder, extractor and file subsystem that no file holds, and this build
 * switches it off (InstrumentationAvailable = false). While off, its Tick reports no open
 * recording and records nothing, so these hooks do the same; each verdict is still counted in the
 * dashboard's inspect tally.
 */
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using Scooper;
using Scooper.Assignment;
using Scooper.Core;
using Scooper.Engine;
using Scooper.Frame.Threads;
using Scooper.Rules;

namespace Scooping;

internal static class PickupProbe
{
    private static readonly Dictionary<ulong, PokeResult> Attempts = new();

    internal static bool Tick(in FrameContext frame, IDdoGameDataProvider provider, ulong? character) => false;

    internal static void OnAttempt(PendingPickup pickup, IEntity entity, IEntity character, GateClass gateClass, RouteProbe? probe, IDdoGameDataProvider provider, double now) =>
        Attempts[pickup.EntityId] = new PokeResult
        {
            WeenieType = $"0x{entity.WeeniePropertyCollection?.GetEnumProperty(287u)?.UInt32Value:X8}",
            GateClass = gateClass.ToString(),
            Destination = pickup.Destination.ToString(),
            ItemName = pickup.Name,
        };

    internal static void OnUsed(ulong entityId, double now) { }

    internal static void OnAborted(ulong entityId) => Attempts.Remove(entityId);

    internal static void OnVerified(ulong entityId, VerifyOutcome outcome, VerifyObservation seen, double now)
    {
        Attempts.Remove(entityId, out PokeResult? result);
        var tags = new List<string>();
        if (seen.OwnedByMe || seen.OwnedByMyContainer) tags.Add("owned");
        if (seen.WalletNow.HasValue) tags.Add("wallet");
        if (seen.BagQuantityNow.HasValue) tags.Add("bag");
        if (seen.UiConfirmed) tags.Add("ui");
        if (seen.UsedByMe || seen.ToggleActivated || seen.Opened) tags.Add("used");
        if (!seen.EntityExists) tags.Add("gone");
        Dashboard.Tally.Record(new InspectPoke { Result = result, Landed = outcome == VerifyOutcome.Confirmed, Transition = outcome.ToString(), EvidenceTags = tags });
    }

    internal static void Reset() => Attempts.Clear();
}

/*
 * Drives automatic looting once per frame tick. Tick first keeps the character profile in sync,
 * then, while enabled, drains queued game events, steps the single active pickup coroutine and
 * verifies pending pickups every tick. At most every 60 ms it sweeps visible entities: each one is
 * filtered through static skip sets (used, unusable, owned, retry cooldown, pending examination,
 * fresh no-match), then ownership, reservation, examination and rule checks, and the first match
 * that passes starts a Pursuit. A sequence that sent its use hands the pickup to the
 * pending set, where wallet, gathering-bag, ownership and use observations decide confirmed,
 * ambiguous or failed, and failures get a backoff retry time. All state is static and shared
 * across ticks, and ResetState clears it whenever no character is present.
 */
namespace Scooping;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using EngineEvents = Scooper.EngineEvents;
using Pursuit = Scooper.Pursuit;
using PursuitSite = Scooper.PursuitSite;
using ScoopStatus = Scooper.ScoopStatus;
using Scooper.Assignment;
using Scooper.Core;
using Scooper.Configuration;
using Scooper.Engine;
using Scooper.Frame;
using Scooper.Frame.Threads;
using Scooper.Internal;
using Scooper.PickupRange;
using Scooper.Rules;

using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Properties;

using EnginePhase = Scooper.EnginePhase;
using VerifyOutcome = Scooper.VerifyOutcome;

/// <summary>
/// Per-tick loot engine: keeps the character profile in sync, sweeps nearby entities against the
/// pickup rules, runs one pickup sequence at a time and verifies pending pickups.
/// </summary>
internal static class ScoopEngine
{
    /// <summary>
    /// RunEngine is timed against this budget only until the first overrun; that overrun logs one
    /// warning, sets _budgetWarned, and later ticks skip the stopwatch entirely.
    /// </summary>
    private const double ENGINE_TICK_BUDGET_MS = 2;

    /// <summary>Identical tick errors inside this window are counted instead of logged.</summary>
    private const double ENGINE_ERROR_LOG_INTERVAL_MS = 5000;

    /// <summary>
    /// Only the sweep is throttled by this interval; event draining, sequence stepping and
    /// pending-pickup verification run on every enabled tick.
    /// </summary>
    private const double SWEEP_INTERVAL_MS = 60;
    private const double BAG_REFRESH_INTERVAL_MS = 5000;
    private const double QUEST_CONTEXT_INTERVAL_MS = 2000;
    private const double PROFILE_NAME_POLL_MS = 1000;
    /// <summary>
    /// Minimum gap between reservation re-reads for a pending pickup reserved for this character,
    /// so a pickup verified over 1000 ms re-reads its reservation at most about four times.
    /// </summary>
    private const double RESERVATION_RECHECK_MS = 250;
    /// <summary>
    /// Passed to each Pursuit as its interact-key hold (Pursuit.CommandHoldMs); a wait that
    /// outlasts its own timeout ends the coroutine as TimedOut, and AdvancePickupSequence then chooses between pending verification and a retry cooldown by
    /// whether the use was already sent.
    /// </summary>
    private const double PICKUP_SEQUENCE_TIMEOUT_MS = 480;
    /// <summary>
    /// The status text is compared against this exact string later, so only a status set by the
    /// inventory threshold check is cleared once slots free up again.
    /// </summary>
    private const string INVENTORY_FULL_STATUS = "Inventory full or threshold reached.";

    /// <summary>
    /// Entities in any other state are skipped without being cached, so they are evaluated again on
    /// the next sweep.
    /// </summary>
    private const EntityState ActiveEntityState = (EntityState)2;
    /// <summary>
    /// These three weenie types are compared against an entity's type enum to set IsChest, IsSealed
    /// and the collectible flag passed to Pursuit.
    /// </summary>
    private const WeenieType ChestWeenieType = (WeenieType)983169u;
    private const WeenieType SealedWeenieType = (WeenieType)41943169u;
    private const WeenieType CollectibleWeenieType = (WeenieType)1245313u;

    /// <summary>
    /// Sized by constructor argument; _used holds entities confirmed or judged already used,
    /// _unusable holds entities excluded until ClearUnusable or a reset, and _owned holds items
    /// already held by the character or its containers.
    /// </summary>
    private static readonly RecentIdSet _used = new(500);
    private static readonly RecentIdSet _unusable = new(500);
    private static readonly RecentIdSet _owned = new(2000);

    /// <summary>Entity id to the time after which a failed pickup may be retried.</summary>
    private static readonly Dictionary<ulong, double> _retryAt = new();

    /// <summary>
    /// Gathering bags found during sweeps; each bag's id also goes into _unusable so the bag itself
    /// never becomes a pickup candidate.
    /// </summary>
    private static readonly List<InventoryItem> _bags = new();
    private static readonly RetrySchedule _examinations = new();
    /// <summary>
    /// Entities whose examine response has arrived, so the sweep never requests details for them a
    /// second time.
    /// </summary>
    private static readonly HashSet<ulong> _examined = new();
    /// <summary>
    /// Each log-once set is keyed by an entity together with a second id (reserver, holder or open
    /// chest), so a skip reason is logged once per pair rather than once per sweep.
    /// </summary>
    private static readonly ValueChangeTracker _reservedLogged = new();
    private static readonly ValueChangeTracker _npcHeldLogged = new();
    private static readonly ValueChangeTracker _notMatchedLogged = new();
    /// <summary>
    /// Pickups whose use has been sent but whose result is not yet verified; while any exist no new
    /// pickup is started.
    /// </summary>
    private static readonly PendingPickups _pending = new();
    private static readonly RetryBackoff _backoff = new();
    /// <summary>
    /// Entities whose rule match failed for a non-transient reason; they are skipped while still
    /// fresh, and an examine response forgets them so they are matched again with details.
    /// </summary>
    private static readonly CooldownTracker _noMatch = new(1000);
    /// <summary>
    /// Limits how often a single entity may be refreshed with UpdateAsync during reservation checks
    /// in the sweep.
    /// </summary>
    private static readonly RepeatGate _refreshThrottle = new(1000);
    internal static readonly PhaseTimings Telemetry = new();
    /// <summary>
    /// Gate classes cached by weenie id; the two sets beside it make lookup failures and sweep
    /// errors log once per weenie id.
    /// </summary>
    private static readonly Dictionary<uint, GateClass> _gateClassCache = new();
    private static readonly HashSet<uint> _gateLookupFailures = new();
    private static readonly HashSet<uint> _sweepErrorsLogged = new();

    /// <summary>
    /// Property ids re-requested on a pending entity before verification; pickups routed to Use
    /// refresh the longer list instead.
    /// </summary>
    private static readonly IReadOnlyList<uint> ItemVerifyProperties = new uint[] { 268437683u, 268444089u, 1991u, 268443977u };
    private static readonly IReadOnlyList<uint> UseVerifyProperties = new uint[] { 268437683u, 268444089u, 1288u, 727u, 268443977u };
    /// <summary>
    /// Refreshed on the character before the wallet baseline is read and again before each
    /// verification, so both readings come from fresh values.
    /// </summary>
    private static readonly IReadOnlyList<uint> WalletProperties = new uint[] { 268440728u };

    private static ulong _lastCharacterId;
    private static double _lastBagRefreshMs;
    private static readonly QuestContext _questContext = new();
    /// <summary>
    /// Negative infinity makes the first quest-context poll, sweep and name poll run on the first
    /// eligible tick.
    /// </summary>
    private static double _lastQuestContextMs = double.NegativeInfinity;
    private static LocationFacts _lastLocation = LocationFacts.Unknown;
    private static readonly PickupSpacing _pickupSpacing = new();
    private static double _lastSweepMs = double.NegativeInfinity;
    private static double _lastProfileNamePollMs = double.NegativeInfinity;

    /// <summary>
    /// These three fields are set together when a sequence starts and cleared together when it
    /// ends; a non-null coroutine blocks any new attempt.
    /// </summary>
    private static Coroutine? _pickupCoroutine;
    private static Pursuit? _pickupSequence;
    private static PendingPickup? _activePickup;
    private static bool _budgetWarned;
    /// <summary>
    /// Set at the start of RunEngineCore and cleared by RecordPrologue, so the prologue phase is
    /// recorded exactly once whether the core returns early, throws or carries on.
    /// </summary>
    private static bool _prologuePending;

    /// <summary>
    /// Duplicate-suppression state for LogTickError: last error signature, when it was last logged,
    /// and how many repeats were swallowed since.
    /// </summary>
    private static string? _lastErrorSignature;
    private static double _errorEmittedMs;
    private static int _errorDuplicatesSuppressed;

    /// <summary>
    /// Returns the live list, so callers see and share the same bags the engine refreshes.
    /// </summary>
    internal static List<InventoryItem> Bags => _bags;

    /// <summary>
    /// Clearing the no-match cache as well lets previously rejected entities be matched again on
    /// the next sweep instead of waiting for their cache entries to expire.
    /// </summary>
    internal static void ClearUnusable()
    {
        _unusable.Clear();
        _noMatch.Clear();
    }

    /// <summary>Human-readable reason an entity is currently skipped, or null if none.</summary>
    internal static string? FormatCooldown(ulong entityId)
    {
        if (_pending.Contains(entityId))
            return "verifying pickup";
        if (_retryAt.ContainsKey(entityId))
            return "timeout";
        if (_used.Contains(entityId))
            return "used";
        if (_unusable.Contains(entityId))
            return "unusable";
        if (_examinations.Contains(entityId))
            return "pending examination";
        return null;
    }

    /// <summary>
    /// Narrower than the sweep filter: pending, examination, owned and no-match entries are not
    /// counted here.
    /// </summary>
    internal static bool IsCooledDown(ulong entityId)
    {
        return _retryAt.ContainsKey(entityId) || _used.Contains(entityId) ||
               _unusable.Contains(entityId);
    }

    internal static bool IsSeenPickupUsed(ulong entityId)
    {
        return _used.Contains(entityId);
    }

    internal static IReadOnlyList<ulong> SeenPickupUsedIds()
    {
        return _used.Snapshot();
    }

    internal static IReadOnlyList<ulong> UnusableIds()
    {
        return _unusable.Snapshot();
    }

    internal static IReadOnlyList<ulong> OwnedIds()
    {
        return _owned.Snapshot();
    }

    /// <summary>
    /// Returns a copy, so callers can enumerate while sweeps remove expired entries from the
    /// original.
    /// </summary>
    internal static IReadOnlyDictionary<ulong, double> RetryCooldownIds()
    {
        return new Dictionary<ulong, double>(_retryAt);
    }

    internal static IReadOnlyList<PendingRetry> PendingExaminations()
    {
        return _examinations.Items.ToList();
    }

    internal static bool IsPendingPickup(ulong entityId)
    {
        // The active pickup only enters _pending once its sequence ends with the use sent, so both
        // places are checked; && binds tighter than ||.
        return _activePickup != null && _activePickup.EntityId == entityId || _pending.Contains(entityId);
    }

    internal static void ResetQuestContext()
    {
        _questContext.Reset();
    }

    internal static void EngineReset()
    {
        ResetState();
    }

    /// <summary>
    /// Clears the profile too, so SyncCharacter reloads it for the next character; the running
    /// coroutine is disposed before its references are dropped.
    /// </summary>
    private static void ResetState()
    {
        Scooper.Scooper.Status.Reset();
        Scooper.Scooper.CurrentProfile = null;
        _lastCharacterId = 0;
        _lastLocation = LocationFacts.Unknown;
        _used.Clear();
        _unusable.Clear();
        _owned.Clear();
        _retryAt.Clear();
        _bags.Clear();
        _examinations.Clear();
        _examined.Clear();
        _reservedLogged.Clear();
        _notMatchedLogged.Clear();
        _npcHeldLogged.Clear();
        _noMatch.Clear();
        _refreshThrottle.Clear();
        _pending.Clear();
        _backoff.Clear();
        EngineEvents.Clear();
        _gateClassCache.Clear();
        _gateLookupFailures.Clear();
        _sweepErrorsLogged.Clear();
        _questContext.Reset();
        _pickupCoroutine?.Dispose();
        _pickupCoroutine = null;
        _pickupSequence = null;
        _activePickup = null;
        _pickupSpacing.Reset();
        PickupRangeScanner.ResetState();
        PickupProbe.Reset();
    }

    /// <summary>
    /// Called every frame; SyncCharacter runs even while disabled so a profile with StartOnLoad can
    /// switch the engine on.
    /// </summary>
    internal static void Tick(in FrameContext frame)
    {
        IDdoGameDataProvider? provider = Scooper.Scooper.GameData;

        if (provider == null)
        {
            return;
        }

        // One try covers sync, engine, overlay and probe, so any exception is reported through
        // LogTickError and the next tick simply runs again.
        try
        {
            ulong? currentCharacterId = provider.GetCurrentCharacterId();
            SyncCharacter(in frame, provider, currentCharacterId);
            if (Scooper.Scooper.Status.Enabled)
            {
                if (_budgetWarned)
                {
                    RunEngine(in frame, provider, currentCharacterId);
                }
                else
                {
                    // The first ticks are measured until one exceeds the 2 ms budget; for example
                    // a 3.4 ms tick logs the warning once and sets _budgetWarned.
                    long timestamp = Stopwatch.GetTimestamp();
                    RunEngine(in frame, provider, currentCharacterId);
                    double elapsedMilliseconds = Stopwatch.GetElapsedTime(timestamp).TotalMilliseconds;
                    if (elapsedMilliseconds > ENGINE_TICK_BUDGET_MS)
                    {
                        _budgetWarned = true;
                        Scooper.Scooper.Log.Warn($"EngineTick took {elapsedMilliseconds:F1}ms (budget {ENGINE_TICK_BUDGET_MS}ms). Logged once.");
                    }
                }
            }
            // The overlay and probe tick whether or not looting is enabled, and their time is
            // recorded only when their Tick returns true.
            long overlayStart = Stopwatch.GetTimestamp();
            if (PickupRangeScanner.RefreshTargets(in frame))
            {
                Telemetry.Record(EnginePhase.RangeOverlay, Stopwatch.GetElapsedTime(overlayStart).TotalMilliseconds);
            }
            long probeStart = Stopwatch.GetTimestamp();
            if (PickupProbe.Tick(in frame, provider, currentCharacterId))
            {
                Telemetry.Record(EnginePhase.Probe, Stopwatch.GetElapsedTime(probeStart).TotalMilliseconds);
            }
        }
        catch (Exception exception)
        {
            LogTickError(in frame, exception);
        }
    }

    /// <summary>
    /// Errors are grouped by signature so a failure repeating every frame produces one log line per
    /// 5000 ms window instead of one per tick.
    /// </summary>
    private static void LogTickError(in FrameContext frame, Exception exception)
    {
        string text = ExceptionFormatter.Describe(exception);
        // Example: a signature logged at 0 ms and repeated at 1000 and 2000 ms is counted twice; a
        // repeat at 6000 ms is logged with "(2 identical suppressed since last log)".
        if (text == _lastErrorSignature)
        {
            if (frame.Now - _errorEmittedMs < ENGINE_ERROR_LOG_INTERVAL_MS)
            {
                _errorDuplicatesSuppressed++;
                return;
            }
        }
        else
        {
            // A different signature starts its own count, so the suffix never reports repeats of
            // an earlier, different error.
            _errorDuplicatesSuppressed = 0;
        }
        string suffix = _errorDuplicatesSuppressed > 0 ? $" ({_errorDuplicatesSuppressed} identical suppressed since last log)" : string.Empty;
        _lastErrorSignature = text;
        _errorEmittedMs = frame.Now;
        _errorDuplicatesSuppressed = 0;
        Scooper.Scooper.Log.Error($"ScoopEngine.Tick error{suffix}: {exception}");
    }

    /// <summary>
    /// The finally block records the prologue even when the core returns before reaching its own
    /// RecordPrologue call or throws.
    /// </summary>
    private static void RunEngine(in FrameContext frame, IDdoGameDataProvider provider, ulong? currentCharacterId)
    {
        long prologueStart = Stopwatch.GetTimestamp();
        try
        {
            RunEngineCore(in frame, provider, currentCharacterId, prologueStart);
        }
        finally
        {
            RecordPrologue(prologueStart);
        }
    }

    private static void RecordPrologue(long prologueStart)
    {
        if (!_prologuePending)
        {
            return;
        }
        Telemetry.Record(EnginePhase.Prologue, Stopwatch.GetElapsedTime(prologueStart).TotalMilliseconds);
        _prologuePending = false;
    }

    /// <summary>
    /// The prologue spans profile, character and liveness checks plus event draining and sequence
    /// stepping; everything after it is timed as separate phases.
    /// </summary>
    private static void RunEngineCore(in FrameContext frame, IDdoGameDataProvider provider, ulong? currentCharacterId, long prologueStart)
    {
        _prologuePending = true;
        CharacterConfig? profile = Scooper.Scooper.CurrentProfile;
        ScoopStatus status = Scooper.Scooper.Status;
        if (profile == null)
        {
            return;
        }
        // A null or zero character id means no character is in the world, so nothing runs.
        if (!currentCharacterId.HasValue || currentCharacterId.Value == 0)
        {
            return;
        }
        // The async provider call is waited on synchronously, so the whole engine runs inside the
        // tick that called it.
        IEntity? character = provider.GetCurrentCharacterAsync().GetAwaiter().GetResult();
        if (character == null || character.InstanceId == 0)
        {
            return;
        }
        // Events are drained and the running sequence advanced before the liveness check, so
        // removals and sequence completions are still handled while the character is dead or
        // hidden.
        DrainEvents();
        AdvancePickupSequence(in frame, status);
        if (!IsAlivePlayer(character))
        {
            return;
        }
        // Ends the prologue phase here; the later call from RunEngine's finally block then finds
        // nothing pending and does nothing.
        RecordPrologue(prologueStart);

        if (_pending.HasAny())
        {
            long verifyStopwatch = Stopwatch.GetTimestamp();
            VerifyPendingPickups(provider, status, currentCharacterId.Value, frame.Now);
            Telemetry.Record(EnginePhase.PendingPickups, Stopwatch.GetElapsedTime(verifyStopwatch).TotalMilliseconds);
        }

        // Verification above has already run, so only the sweep waits for the 60 ms interval.
        if (frame.Now - _lastSweepMs < SWEEP_INTERVAL_MS)
        {
            return;
        }
        _lastSweepMs = frame.Now;
        // Iterates a ToList copy because expired entries are removed from _retryAt during the
        // loop; an entry expires once the frame time reaches its stored retry time.
        foreach (KeyValuePair<ulong, double> entry in _retryAt.ToList())
        {
            if (frame.Now >= entry.Value)
            {
                _retryAt.Remove(entry.Key);
            }
        }
        _backoff.Prune(frame.Now);
        long sweepStopwatch = Stopwatch.GetTimestamp();
        Sweep(in frame, provider, profile, status, currentCharacterId.Value, character);
        Telemetry.Record(EnginePhase.Sweep, Stopwatch.GetElapsedTime(sweepStopwatch).TotalMilliseconds);
    }

    /// <summary>
    /// Moves queued game events into engine state; removals, moves and use failures are passed
    /// along with the active pickup so the pending set can react to them.
    /// </summary>
    private static void DrainEvents()
    {
        while (EngineEvents.RemovedObjects.TryDequeue(out ulong removedId))
        {
            _pending.OnRemoved(removedId, _activePickup);
            _examinations.Drop(removedId);
        }
        while (EngineEvents.MovedObjects.TryDequeue(out ulong movedId))
        {
            _pending.OnMoved(movedId, _activePickup);
        }
        while (EngineEvents.UseFailures.TryDequeue(out _))
        {
            _pending.OnUseFailure(_activePickup);
        }
        while (EngineEvents.ExamineResponses.TryDequeue(out ulong examinedId))
        {
            // A completed examination marks the entity examined and drops its no-match entry, so
            // the next sweep re-evaluates it with details available.
            _examinations.Remove(examinedId);
            _examined.Add(examinedId);
            _noMatch.Forget(examinedId);
        }
    }

    /// <summary>
    /// Steps the coroutine once per tick; once it stops running, its state, wait label and fault
    /// are read before Dispose and before the fields are cleared.
    /// </summary>
    private static void AdvancePickupSequence(in FrameContext frame, ScoopStatus status)
    {
        if (_pickupCoroutine == null)
        {
            return;
        }
        _pickupCoroutine.Service(in frame);
        if (_pickupCoroutine.State == CoroutineState.Running)
        {
            return;
        }
        // _activePickup and _pickupSequence are always set together with _pickupCoroutine, so both
        // are non-null here.
        PendingPickup pickup = _activePickup!;
        bool useSent = _pickupSequence!.KeyHolding;
        CoroutineState state = _pickupCoroutine.State;
        string waitingFor = _pickupCoroutine.StateReason;
        Exception fault = _pickupCoroutine.Fault;
        _pickupCoroutine.Dispose();
        _pickupCoroutine = null;
        _pickupSequence = null;
        _activePickup = null;
        if (state == CoroutineState.Faulted)
        {
            Scooper.Scooper.Log.Error($"Pickup sequence for {pickup.Name} faulted: {fault}");
        }
        // Once the use has been sent the game may already have acted, so even a timed-out or
        // faulted sequence hands the pickup to verification instead of a retry.
        if (useSent)
        {
            // The verify time is reset from the end of the sequence, not from when the attempt
            // started.
            pickup.VerifyAtMs = frame.Now + PendingPickups.VerifyDelayMs(pickup.Destination, pickup.GateClass);
            _pending.Add(pickup);
            PickupProbe.OnUsed(pickup.EntityId, frame.Now);
            if (state == CoroutineState.TimedOut)
            {
                status.Log("Used, but timed out waiting for \"" + waitingFor + "\": " + pickup.Name);
            }
            return;
        }
        // The sequence ended before sending its use, so the entity gets a backoff cooldown; for a
        // delay of d ms it stays out of sweeps until the frame time reaches now plus d.
        PickupProbe.OnAborted(pickup.EntityId);
        double retryMs = _backoff.NextDelay(pickup.EntityId, frame.Now);
        _retryAt[pickup.EntityId] = frame.Now + retryMs;
        string reason = state switch
        {
            CoroutineState.TimedOut => "timed out waiting for \"" + waitingFor + "\"",
            CoroutineState.Faulted => "sequence errored",
            _ => "target gone or not selected",
        };
        status.Log($"Aborted: {pickup.Name} ({reason}; retry in {retryMs:F0}ms)");
    }

    /// <summary>
    /// Loads the profile for the current character, applies StartOnLoad when the character changes,
    /// and clears all engine state once no character is present.
    /// </summary>
    private static void SyncCharacter(in FrameContext frame, IDdoGameDataProvider provider, ulong? currentCharacterId)
    {
        if (!currentCharacterId.HasValue || currentCharacterId.Value == 0)
        {
            // When already idle, with no profile, no last character and engine disabled, the reset
            // is skipped so a logged-out client does not reset on every tick.
            if (Scooper.Scooper.CurrentProfile == null && _lastCharacterId == 0 && !Scooper.Scooper.Status.Enabled)
            {
                return;
            }
            ResetState();
            return;
        }
        if (Scooper.Scooper.CurrentProfile == null || currentCharacterId.Value != Scooper.Scooper.CurrentProfile.Id)
        {
            Scooper.Scooper.CurrentProfile = Scooper.Scooper.LoadProfile(currentCharacterId.Value, Scooper.Scooper.ProfileStore);
        }
        // StartOnLoad is applied only when the character id changes, so switching the engine off
        // is not undone on the next tick.
        if (Scooper.Scooper.CurrentProfile != null && currentCharacterId.Value != _lastCharacterId)
        {
            if (Scooper.Scooper.CurrentProfile.StartOnLoad && !Scooper.Scooper.Status.Enabled)
            {
                Scooper.Scooper.Status.Enabled = true;
            }
            _lastCharacterId = currentCharacterId.Value;
        }
        CharacterConfig? profile = Scooper.Scooper.CurrentProfile;
        if (profile != null)
        {
            // Names are polled at most once per second until both are cached, and the profile is
            // saved only when ProfileNames.Update reports a change.
            if (string.IsNullOrWhiteSpace(profile.CachedCharacterName) || string.IsNullOrWhiteSpace(profile.CachedServerName))
            {
                if (frame.Now - _lastProfileNamePollMs >= PROFILE_NAME_POLL_MS)
                {
                    _lastProfileNamePollMs = frame.Now;
                    string characterName = provider.GetCurrentCharacterNameAsync().GetAwaiter().GetResult();
                    string serverName = provider.GetServerName();
                    if (LoginInfoCache.CacheLoginInfo(profile, characterName, serverName))
                    {
                        profile.Save();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Any present property with a disqualifying value returns false, while absent properties pass;
    /// an exception, such as a property of an unexpected type failing the cast, also returns false,
    /// so the engine pauses instead of throwing.
    /// </summary>
    private static bool IsAlivePlayer(IEntity character)
    {
        try
        {
            IProperty? dead = character.GetProperty(268451460u);
            if (dead != null && ((IByteProperty)dead).ByteValue == 1)
            {
                return false;
            }
            IProperty? visible = character.GetProperty(1288u);
            if (visible != null && ((IByteProperty)visible).ByteValue == 0)
            {
                return false;
            }
            IProperty? firstActive = character.GetProperty(268439992u);
            if (firstActive != null && ((IByteProperty)firstActive).ByteValue == 0)
            {
                return false;
            }
            IProperty? secondActive = character.GetProperty(268439991u);
            if (secondActive != null && ((IByteProperty)secondActive).ByteValue == 0)
            {
                return false;
            }
            IProperty? state = character.GetProperty(268439052u);
            if (state != null && ((IEnumProperty)state).EnumString != "Alive")
            {
                return false;
            }
            return true;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Entities with these three weenie ids are placed in _unusable by the sweep and never
    /// evaluated again.
    /// </summary>
    private static bool IsIgnoredWeenie(uint? weenieId)
    {
        return weenieId is 1879072370u or 1879245669u or 1879245670u;
    }

    /// <summary>
    /// Scans all entities, keeps those in no skip set, and walks them through the exclusion,
    /// ownership, reservation, examination and rule checks; it starts at most one pickup and then
    /// stops.
    /// </summary>
    private static void Sweep(in FrameContext frame, IDdoGameDataProvider provider, CharacterConfig profile, ScoopStatus status, ulong characterId, IEntity character)
    {
        IReadOnlyList<IEntity> entities = provider.GetEntitiesAsync().GetAwaiter().GetResult();
        var visibleIds = new HashSet<ulong>(entities.Select(entity => entity.InstanceId));
        // Examinations of entities no longer in view are dropped, and those past their retry time
        // are requested again.
        _examinations.RetainOnly(visibleIds);
        foreach (ulong examineId in _examinations.TakeDue(frame.Now))
        {
            int position = provider.ExamineObject(examineId);
            Scooper.Scooper.Log.Debug($"Examine re-requested: 0x{examineId:X16} (queue pos {position})");
        }
        _noMatch.SetScope(status.OpenChestId.GetValueOrDefault(), status.OtherContainerId.GetValueOrDefault());
        _noMatch.Prune(frame.Now);
        _refreshThrottle.Prune(frame.Now);
        double now = frame.Now;
        // An entity found in any one of these sets is not looked at this sweep, so no per-entity
        // check below runs for it.
        List<IEntity> candidates = entities.Where(entity =>
            !_retryAt.ContainsKey(entity.InstanceId)
            && !_used.Contains(entity.InstanceId)
            && !_unusable.Contains(entity.InstanceId)
            && !_examinations.Contains(entity.InstanceId)
            && !_pending.Contains(entity.InstanceId)
            && !_owned.Contains(entity.InstanceId)
            && !_noMatch.IsCoolingDown(entity.InstanceId, now)).ToList();
        // Rules are compiled from the profile on every sweep, so profile edits take effect on the
        // next sweep.
        List<Rule> rules = EntityRuleMatcher.GetEnabledRulesForMatching(profile);
        bool rulesNeedDetails = EffectDetectionGate.NeedsEffectData(rules);
        int evaluated = 0;
        // New bags are tracked and also added to _unusable, which keeps them out of the candidate
        // list on every later sweep.
        List<InventoryItem> discovered = GatheringBags.Discover(candidates, characterId);
        if (discovered.Count > 0)
        {
            _bags.AddRange(discovered);
            foreach (InventoryItem bag in discovered)
            {
                _unusable.Add(bag.InstanceId());
            }
        }
        // Tracked bags are refreshed at most every 5000 ms here; the gathering-bag route and
        // verification refresh them on demand as well.
        if (_bags.Count > 0 && frame.Now - _lastBagRefreshMs > BAG_REFRESH_INTERVAL_MS)
        {
            _lastBagRefreshMs = frame.Now;
            GatheringBags.Refresh(_bags, provider);
        }
        status.Refresh();
        // Server properties are read at most every 2000 ms, and status is updated and logged only
        // when QuestContext.Update reports a change.
        if (frame.Now - _lastQuestContextMs >= QUEST_CONTEXT_INTERVAL_MS)
        {
            _lastQuestContextMs = frame.Now;
            IPropertyCollection? serverProperties = provider.GetServerPropertiesAsync().GetAwaiter().GetResult();
            int? challengeRating = serverProperties?.GetInt32PropertyValue(268478903u);
            int? reaperLevel = serverProperties?.GetInt32PropertyValue(268478124u);
            if (_questContext.Update(challengeRating, reaperLevel))
            {
                status.ChallengeRating = _questContext.ChallengeRating;
                status.ReaperLevel = _questContext.ReaperLevel;
                status.Log($"Quest context: CR {status.ChallengeRating}, Reaper {status.ReaperLevel}");
            }
        }
        LocationFacts location = LocationSnapshot.Capture(provider);
        if (LocationGate.ShouldReevaluate(location, _lastLocation))
        {
            _lastLocation = location;
            status.Log($"Location: {LocationGate.Describe(location)} (quest 0x{location.QuestDid:X8})");
        }
        // The panel counts as open when its UI element has a location; this limits container loot
        // to the open chest or other container.
        bool containerPanelOpen = provider.GetUiElementLocationAsync(268437401u).GetAwaiter().GetResult().HasValue;
        foreach (IEntity entity in candidates)
        {
            // Each entity gets its own try, so one bad entity is logged once per weenie id and the
            // sweep carries on with the next candidate.
            try
            {
                if (entity.IsDeleted)
                {
                    continue;
                }
                if (entity.EntityState != ActiveEntityState)
                {
                    continue;
                }
                // The three exclusions below are permanent: the entity goes into _unusable and is
                // not evaluated again until ClearUnusable or a reset.
                if (IsIgnoredWeenie(entity.WeenieId))
                {
                    _unusable.Add(entity.InstanceId);
                    continue;
                }
                if (!entity.PassesOwnFilter())
                {
                    _unusable.Add(entity.InstanceId);
                    continue;
                }
                IEnumProperty? typeProperty = entity.WeeniePropertyCollection?.GetEnumProperty(287u);
                if (!EntityFilter.IsPickupType(entity, typeProperty?.UInt32Value))
                {
                    _unusable.Add(entity.InstanceId);
                    continue;
                }
                // An item held directly by the character, or by a container the character holds,
                // goes into _owned and is no longer a candidate.
                if (entity.OwnerId == characterId)
                {
                    _owned.Add(entity.InstanceId);
                    continue;
                }
                if (entity.OwnerId > 0)
                {
                    IEntity? owner = provider.GetEntityAsync(entity.OwnerId.Value).GetAwaiter().GetResult();
                    if (owner != null && owner.OwnerId == characterId)
                    {
                        _owned.Add(entity.InstanceId);
                        continue;
                    }
                    IEnumProperty? ownerType = owner?.WeeniePropertyCollection?.GetEnumProperty(287u);
                    // Items held by this owner type are skipped without caching, so they are
                    // checked again on every sweep.
                    if (ownerType != null && ownerType.UInt32Value.Value == 31u)
                    {
                        continue;
                    }
                    if (SpecialTargetRules.NeedsHandling(ownerType?.UInt32Value, entity.OwnerId.Value, status.OpenChestId, status.OtherContainerId))
                    {
                        if (_npcHeldLogged.Update(entity.InstanceId, entity.OwnerId.Value))
                        {
                            Scooper.Scooper.Log.Debug($"Skipped: {entity.Name ?? "unknown"} [0x{entity.InstanceId:X16}] held by NPC 0x{entity.OwnerId:X16} (its stock or its own gear)");
                        }
                        continue;
                    }
                    // With a container panel open, items in any container other than the open
                    // chest or other container are passed over.
                    if (containerPanelOpen && entity.OwnerId != status.OpenChestId && entity.OwnerId != status.OtherContainerId)
                    {
                        continue;
                    }
                }
                IPropertyCollection? properties = entity.GetCombinedPropertyCollection();
                ulong? reservedFor = AssigneeReader.ReadAssignee(properties);
                // A reservation for another player is refreshed once, if the throttle allows,
                // before giving up; when the throttle refuses, the item is simply skipped this
                // sweep and tried again later.
                if (AssigneeReader.IsAssignedToOther(reservedFor, characterId))
                {
                    if (!_refreshThrottle.TryEnter(entity.InstanceId, frame.Now))
                    {
                        continue;
                    }
                    entity.UpdateAsync().GetAwaiter().GetResult();
                    properties = entity.GetCombinedPropertyCollection();
                    ulong? refreshedFor = AssigneeReader.ReadAssignee(properties);
                    if (refreshedFor != reservedFor)
                    {
                        Scooper.Scooper.Log.Debug($"Reservation changed: {entity.Name ?? "unknown"} [0x{entity.InstanceId:X16}] 0x{reservedFor:X16} -> 0x{refreshedFor:X16}");
                    }
                    if (AssigneeReader.IsAssignedToOther(refreshedFor, characterId))
                    {
                        if (_reservedLogged.Update(entity.InstanceId, refreshedFor.Value))
                        {
                            Scooper.Scooper.Log.Debug($"Skipped: {entity.Name ?? "unknown"} [0x{entity.InstanceId:X16}] reserved for 0x{refreshedFor:X16}");
                        }
                        continue;
                    }
                }
                byte? usedFlag = properties?.GetBytePropertyValue(268437754u);
                byte? singleUseFlag = properties?.GetBytePropertyValue(268439175u);
                byte? activatedFlag = properties?.GetBytePropertyValue(268437683u);
                // Only both flags at 1 marks the item used from its own properties; IsUsedBy adds
                // the per-character use history check.
                if (activatedFlag == 1 && usedFlag == 1)
                {
                    status.Log("Already used: " + (entity.Name ?? "unknown"));
                    _used.Add(entity.InstanceId);
                    continue;
                }
                if (IsUsedBy(entity, characterId))
                {
                    _used.Add(entity.InstanceId);
                    continue;
                }
                // Classification results are cached per weenie id; an Unknown class skips the
                // entity without caching, so it is classified again on later sweeps.
                GateClass gateClass = GateClassification.GetGateClass(entity, provider, _gateClassCache, out bool lookupFailed);
                if (lookupFailed && entity.WeenieId.HasValue && _gateLookupFailures.Add(entity.WeenieId.Value))
                {
                    Scooper.Scooper.Log.Debug($"ItemGate dat lookup failed for 0x{entity.WeenieId:X8}");
                }
                if (gateClass == GateClass.Unknown)
                {
                    continue;
                }
                bool detailsSupported = EffectDetectionGate.AllowsEffectScan(typeProperty?.UInt32Value);
                bool needsUseDetails = usedFlag == 1 || singleUseFlag == 1;
                IEnumProperty? detailKind = entity.GetCombinedPropertyCollection()?.GetEnumProperty(268449458u);
                // Details are requested only when some rule needs them, the type supports them,
                // the detail kind equals 2, the entity was never examined and the array property
                // is absent; the queued entity then stays out of sweeps until its response arrives
                // or it disappears.
                if (rulesNeedDetails && detailsSupported && detailKind != null
                    && detailKind.UInt32Value.Value == 2u
                    && !_examined.Contains(entity.InstanceId)
                    && entity.DetailedProperties?.GetArrayProperty(268442989u) == null)
                {
                    int position = provider.ExamineObject(entity.InstanceId);
                    _examinations.Add(entity.InstanceId, frame.Now);
                    status.Log($"Examining: {entity.Name ?? "unknown"} [0x{entity.InstanceId:X16}] (queue pos {position})");
                    continue;
                }
                // Checked before matching so the chest-only setting holds back every candidate
                // while no qualifying container is open.
                if (!IdGate.HasAnyId(profile.LootOnlyChests, status.OpenChestId, status.OtherContainerId))
                {
                    continue;
                }
                // Only one pickup is in flight at a time: a pending verification, a running
                // sequence or unmet spacing skips matching, while the checks above still run, so
                // examinations and caches keep filling.
                if (_pending.HasAny() || _pickupCoroutine != null || !_pickupSpacing.IsReady(in frame, profile.MinPickupSpacingMs))
                {
                    continue;
                }
                IEnumProperty? typeEnum = entity.WeeniePropertyCollection?.GetEnumProperty(287u);
                WeenieType? weenieType = (WeenieType?)typeEnum?.UInt32Value;
                uint? weenieTypeValue = typeEnum?.UInt32Value;
                evaluated++;
                // A transient failure is not cached, so the entity is matched again on the next
                // sweep; other failures are remembered in the no-match cache.
                RuleMatch? match = EntityRuleMatcher.Match(character, entity, gateClass, weenieTypeValue, new RuleOptions(status), profile, provider, new EntitySourceData(location, status, gateClass, weenieTypeValue), rules, out bool transient);
                if (match == null)
                {
                    if (!transient)
                    {
                        _noMatch.Mark(entity.InstanceId, frame.Now);
                    }
                    // This diagnostic is logged once per entity and open chest pair, and only for
                    // reserved items in a container other than the open chest.
                    if (entity.OwnerId > 0 && entity.OwnerId != characterId && status.OpenChestId != entity.OwnerId
                        && AssigneeReader.ReadAssignee(properties) is ulong reservedOwner
                        && _notMatchedLogged.Update(entity.InstanceId, status.OpenChestId.GetValueOrDefault()))
                    {
                        Scooper.Scooper.Log.Debug(
                            $"Not matched: {entity.Name ?? "unknown"} [0x{entity.InstanceId:X16}] reserved for 0x{reservedOwner:X16}, "
                            + $"in container 0x{entity.OwnerId:X16}, open chest {(status.OpenChestId.HasValue ? $"0x{status.OpenChestId:X16}" : "none")}");
                    }
                    continue;
                }
                // Items flagged used or single-use need their detailed byte property before the
                // attempt; without it the item is examined first and reconsidered after the
                // response.
                if (needsUseDetails && detailsSupported && !_examined.Contains(entity.InstanceId))
                {
                    IPropertyCollection? detailed = entity.DetailedProperties;
                    if (detailed == null || !detailed.GetBytePropertyValue(268438588u).HasValue)
                    {
                        int position = provider.ExamineObject(entity.InstanceId);
                        _examinations.Add(entity.InstanceId, frame.Now);
                        status.Log($"Examining: {entity.Name ?? "unknown"} [0x{entity.InstanceId:X16}] (queue pos {position})");
                        continue;
                    }
                }
                string name = entity.Name ?? $"0x{entity.WeenieId:X8}";
                status.Log($"Matched: {name} (rule: {match.RuleName})");
                // The reservation is read again, with a throttled refresh, right before the
                // attempt, because it may have changed since the filter checks earlier in this
                // sweep.
                ulong? reservedBefore = AssigneeReader.ReadAssignee(properties);
                ulong? reservedNow = reservedBefore;
                if (reservedBefore.HasValue && _refreshThrottle.TryEnter(entity.InstanceId, frame.Now))
                {
                    entity.UpdateAsync().GetAwaiter().GetResult();
                    properties = entity.GetCombinedPropertyCollection() ?? properties;
                    reservedNow = AssigneeReader.ReadAssignee(properties);
                }
                if (reservedNow != reservedBefore)
                {
                    Scooper.Scooper.Log.Debug($"Reservation changed: {name} [0x{entity.InstanceId:X16}] 0x{reservedBefore:X16} -> 0x{reservedNow:X16}");
                }
                if (AssigneeReader.IsAssignedToOther(reservedNow, characterId))
                {
                    status.Log("Skipped: " + name + " (assigned to another player)");
                    if (_reservedLogged.Update(entity.InstanceId, reservedNow.Value))
                    {
                        Scooper.Scooper.Log.Debug($"Skipped: {name} [0x{entity.InstanceId:X16}] reserved for 0x{reservedNow:X16}");
                    }
                    continue;
                }
                // Each skip below is logged to status but not cached, so the item is reconsidered
                // on every sweep.
                if (SkipReasons.IsNotReceptive(entity.WeeniePropertyCollection?.GetBytePropertyValue(268442621u), match.AllowsNonReceptive))
                {
                    status.Log("Skipped: " + name + " (not receptive)");
                    continue;
                }
                if (CorpseLootItemFilter.IsBindableReward(properties) && !match.LootBindableItems)
                {
                    status.Log("Skipped: " + name + " (bound on acquire)");
                    continue;
                }
                if (entity.OwnerId > 0 && !match.LootFromChests && status.OpenChestId == entity.OwnerId)
                {
                    status.Log("Skipped: " + name + " (in chest, chest loot disabled)");
                    continue;
                }
                // toGatheringBag needs a known weenie type and a tracked bag that accepts this
                // item and its stack; NeedsInventorySlot then decides whether the free-slot
                // threshold applies.
                bool toGatheringBag = weenieType.HasValue && GatheringBags.Accepts(weenieType, entity.WeenieId, _bags, GatheringBags.StackInfo(properties));
                if (GatheringBags.NeedsInventorySlot(weenieType, toGatheringBag))
                {
                    IInventoryOptions? inventory = provider.GetInventoryOptionsAsync().GetAwaiter().GetResult();
                    if (inventory != null)
                    {
                        long freeSlots = SkipReasons.Difference(inventory.MaxInventorySlots, inventory.CurrentUsedInventorySlots);
                        // When the threshold is reached the status shows the inventory-full text
                        // and this item is skipped; the rule's override is passed in alongside the
                        // profile threshold.
                        if (SkipReasons.IsAtThreshold(true, freeSlots, profile.EmptySlotThreshold, match.AlwaysPickup))
                        {
                            status.StatusText = INVENTORY_FULL_STATUS;
                            status.Log("Skipped: " + name + " (inventory threshold)");
                            continue;
                        }
                        // Clears the status only if this check set it, leaving any other status
                        // text untouched.
                        if (status.StatusText == INVENTORY_FULL_STATUS)
                        {
                            status.StatusText = string.Empty;
                        }
                    }
                }
                // The classifier's destination is combined with the gate class, and that final
                // destination decides both the verify delay and which observations confirm the
                // pickup.
                PickupDestination destination = DestinationRouter.Route(DestinationClassifier.Classify(entity, weenieType, toGatheringBag, match.RuleName), gateClass);
                // Bags and wallet are refreshed before their baseline is captured below, so the
                // later before and after comparison uses fresh values.
                if (destination == PickupDestination.GatheringBag && _bags.Count > 0)
                {
                    GatheringBags.Refresh(_bags, provider);
                }
                if (destination == PickupDestination.Wallet)
                {
                    character.UpdateProperties(WalletProperties).GetAwaiter().GetResult();
                }
                // Snapshot of the item and its baselines at attempt time; verification compares
                // these to later observations, for example a higher wallet reading than
                // WalletBefore.
                var pickup = new PendingPickup
                {
                    EntityId = entity.InstanceId,
                    Name = name,
                    RuleName = match.RuleName,
                    Destination = destination,
                    WeenieId = entity.WeenieId,
                    StartedMs = frame.Now,
                    GateClass = gateClass,
                    ReservedForMe = reservedNow == characterId,
                    IsChest = weenieType == ChestWeenieType,
                    IsSealed = weenieType == SealedWeenieType,
                    SingleUse = singleUseFlag == 1,
                    ActivatedBefore = activatedFlag,
                    OpenedBefore = properties?.GetBytePropertyValue(268443977u) == 1,
                    ContainerId = status.OpenChestId.HasValue && entity.OwnerId == status.OpenChestId ? status.OpenChestId : null,
                    VerifyAtMs = frame.Now + PendingPickups.VerifyDelayMs(destination, gateClass),
                    WalletBefore = destination == PickupDestination.Wallet ? RouteProber.GetRewardToken(character) : null,
                    BagQuantityBefore = destination == PickupDestination.GatheringBag ? GatheringBags.Quantity(_bags, entity.WeenieId) : null,
                };
                PickupProbe.OnAttempt(pickup, entity, character, gateClass, match.Probe, provider, frame.Now);
                // float.MaxValue marks an unknown reach; otherwise the distance is shown, so 3
                // metres prints "3.0m to item" or "3.0m to container".
                string distance = match.Probe == null || match.Probe.DistanceMeters == float.MaxValue
                    ? "distance unknown"
                    : $"{match.Probe.DistanceMeters:F1}m to {(match.Probe.InContainer ? "container" : "item")}";
                status.Log($"Attempting: {name} [{match.RuleName} → {destination}, {distance}]");
                bool isCollectible = weenieType.HasValue && weenieType.Value == CollectibleWeenieType;
                // The bound flag is true only when the rule allows bound items and the item is
                // bound on acquire.
                _pickupSequence = new Pursuit(new PursuitSite(provider), entity.InstanceId, isCollectible, match.LootBindableItems && CorpseLootItemFilter.IsBindableReward(properties), PICKUP_SEQUENCE_TIMEOUT_MS);
                _pickupCoroutine = new Coroutine(_pickupSequence.Run());
                _activePickup = pickup;
                _pickupSpacing.MarkAttempt(in frame);
                // Ends the sweep after one attempt; the remaining candidates wait until the
                // sequence and its verification are done.
                break;
            }
            catch (Exception exception)
            {
                // Logged once per weenie id, so a failing item type does not flood the log on
                // every sweep.
                if (entity.WeenieId.HasValue && _sweepErrorsLogged.Add(entity.WeenieId.Value))
                {
                    Scooper.Scooper.Log.Error($"Sweep error for entity 0x{entity.InstanceId:X16} weenie 0x{entity.WeenieId:X8} ({entity.Name ?? "unknown"}): {exception}");
                }
            }
        }
        Telemetry.SetCounts(entities.Count, candidates.Count, evaluated);
    }

    /// <summary>
    /// Bags and the character's wallet are refreshed once for the whole batch, and only when some
    /// pending pickup is routed there.
    /// </summary>
    private static void VerifyPendingPickups(IDdoGameDataProvider provider, ScoopStatus status, ulong characterId, double now)
    {
        if (!_pending.HasAny())
        {
            return;
        }
        if (_bags.Count > 0)
        {
            if (_pending.Items.Any(pickup => pickup.Destination == PickupDestination.GatheringBag))
            {
                GatheringBags.Refresh(_bags, provider);
            }
        }
        IEntity? character = provider.GetCurrentCharacterAsync().GetAwaiter().GetResult();
        if (character != null)
        {
            if (_pending.Items.Any(pickup => pickup.Destination == PickupDestination.Wallet))
            {
                character.UpdateProperties(WalletProperties).GetAwaiter().GetResult();
            }
        }
        // Loops over a ToList copy because pickups are removed from _pending inside the loop.
        foreach (PendingPickup pickup in _pending.Items.ToList())
        {
            try
            {
                IEntity? entity = provider.GetEntityAsync(pickup.EntityId).GetAwaiter().GetResult();
                if (entity != null && !entity.IsDeleted)
                {
                    IReadOnlyList<uint> refresh = pickup.Destination == PickupDestination.TriggerUse ? UseVerifyProperties : ItemVerifyProperties;
                    entity.UpdateProperties(refresh).GetAwaiter().GetResult();
                }
                // For pickups reserved for this character, the reservation is re-read at most
                // every 250 ms; once it passes to someone else, ReservationLost stays set and no
                // further checks happen.
                if (pickup.ReservedForMe && !pickup.ReservationLost && entity != null && !entity.IsDeleted && now >= pickup.NextReservationCheckMs)
                {
                    pickup.NextReservationCheckMs = now + RESERVATION_RECHECK_MS;
                    entity.UpdateAsync().GetAwaiter().GetResult();
                    ulong? reservedFor = AssigneeReader.ReadAssignee(entity.GetCombinedPropertyCollection());
                    if (AssigneeReader.IsAssignedToOther(reservedFor, characterId))
                    {
                        pickup.ReservationLost = true;
                        Scooper.Scooper.Log.Debug($"Reservation passed away mid-attempt: {pickup.Name} [0x{pickup.EntityId:X16}] -> 0x{reservedFor:X16}");
                    }
                }
                // EntityExists is false for both a missing and a deleted entity, and the wallet
                // and bag readings are taken only for their matching destinations.
                var observation = new VerifyObservation
                {
                    NowMs = now,
                    EntityExists = entity != null && !entity.IsDeleted,
                    WalletNow = pickup.Destination == PickupDestination.Wallet ? RouteProber.GetRewardToken(character) : null,
                    BagQuantityNow = pickup.Destination == PickupDestination.GatheringBag ? GatheringBags.Quantity(_bags, pickup.WeenieId) : null,
                };
                // Only Use pickups look for the UI element, and its presence counts as
                // confirmation.
                if (pickup.Destination == PickupDestination.TriggerUse)
                {
                    observation.UiConfirmed = provider.GetUiElementLocationAsync(268438083u).GetAwaiter().GetResult().HasValue;
                }
                if (observation.EntityExists && entity != null)
                {
                    observation.UsedByMe = IsUsedBy(entity, characterId);
                    if (pickup.ContainerId.HasValue)
                    {
                        IPropertyCollection? combined = entity.GetCombinedPropertyCollection();
                        // Set only for items taken from the open chest, and true when the
                        // bit-field's raw value is 0.
                        observation.ContainerFlagsCleared = combined != null && combined.GetBitFieldProperty(1991u)?.RawValue == 0;
                    }
                    byte? activated = entity.GetCombinedPropertyCollection()?.GetBytePropertyValue(268437683u);
                    // Counts as toggled only when the flag is 1 now but was not 1 before the
                    // attempt, so an item already activated earlier gives no false confirmation.
                    observation.ToggleActivated = activated == 1 && pickup.ActivatedBefore != 1;
                    observation.Opened = entity.GetCombinedPropertyCollection()?.GetBytePropertyValue(268443977u) == 1;
                    if (pickup.Destination == PickupDestination.TriggerUse)
                    {
                        IPropertyCollection? combined = entity.GetCombinedPropertyCollection();
                        byte? visible = combined?.GetBytePropertyValue(1288u);
                        byte? hidden = combined?.GetBytePropertyValue(727u);
                        observation.NoLongerVisible = visible == 0 || hidden == 1;
                    }
                    observation.OwnedByMe = entity.OwnerId == characterId;
                    // When the character does not hold the item directly, its holder is looked up
                    // to see whether one of the character's own containers took it.
                    if (!observation.OwnedByMe && entity.OwnerId > 0)
                    {
                        IEntity? container = provider.GetEntityAsync(entity.OwnerId.Value).GetAwaiter().GetResult();
                        observation.OwnedByMyContainer = container != null && container.OwnerId == characterId;
                    }
                }
                // Evaluate turns the pickup and this observation into an outcome; Pending leaves
                // the pickup untouched so it is checked again on the next tick.
                VerifyOutcome outcome = PendingPickups.Evaluate(pickup, observation);
                if (outcome != VerifyOutcome.Pending)
                {
                    PickupProbe.OnVerified(pickup.EntityId, outcome, observation, now);
                }
                switch (outcome)
                {
                    case VerifyOutcome.Pending:
                        continue;
                    // A confirmed pickup goes into _used, bumps the count and clears its backoff,
                    // and the loot panel is closed when the UI confirmed it.
                    case VerifyOutcome.Confirmed:
                        _used.Add(pickup.EntityId);
                        status.PickedUpCount = status.PickedUpCount + 1;
                        status.Log($"Picked up: {pickup.Name} [{pickup.RuleName} → {pickup.Destination}]");
                        _backoff.Remove(pickup.EntityId);
                        _pending.Remove(pickup);
                        if (observation.UiConfirmed)
                        {
                            LootPanel.Close(provider);
                        }
                        break;
                    // The item vanished without proof; it goes into _used so it is never retried,
                    // but it is not counted as picked up.
                    case VerifyOutcome.AmbiguousDestroy:
                        _used.Add(pickup.EntityId);
                        status.Log("Item gone, pickup unconfirmed: " + pickup.Name);
                        _pending.Remove(pickup);
                        break;
                    case VerifyOutcome.Failed:
                        Scooper.Scooper.Log.Debug(
                            $"Verify failed: {pickup.Name} entity=0x{pickup.EntityId:X16} weenie=0x{pickup.WeenieId:X8} "
                            + $"dest={pickup.Destination} walletBefore={pickup.WalletBefore} walletNow={observation.WalletNow} "
                            + $"bagQtyBefore={pickup.BagQuantityBefore} bagQtyNow={observation.BagQuantityNow} "
                            + $"entityExists={observation.EntityExists} ownedByMe={observation.OwnedByMe} ownedByMyContainer={observation.OwnedByMyContainer} "
                            + $"ownerNow=0x{entity?.OwnerId:X16} charId=0x{characterId:X16} usedByMe={observation.UsedByMe} "
                            + $"toggleActivated={observation.ToggleActivated} uiConfirmed={observation.UiConfirmed} noLongerVisible={observation.NoLongerVisible} "
                            + $"bagsTracked={_bags.Count} elapsedMs={now - pickup.StartedMs:F0}");
                        // A single-use Use target that still exists is treated as already used and
                        // dropped; any other failure gets a backoff cooldown before the sweep may
                        // try it again.
                        if (pickup.Destination == PickupDestination.TriggerUse && observation.EntityExists && pickup.SingleUse)
                        {
                            _used.Add(pickup.EntityId);
                            status.Log("Pickup failed: " + pickup.Name + " (already used)");
                            _pending.Remove(pickup);
                        }
                        else
                        {
                            double retryMs = _backoff.NextDelay(pickup.EntityId, now);
                            _retryAt[pickup.EntityId] = now + retryMs;
                            status.Log($"Pickup failed: {pickup.Name} (retry in {retryMs:F0}ms)");
                            _pending.Remove(pickup);
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                // A verify error is handled like a failure: the pickup leaves the pending set and
                // gets a backoff retry time.
                Scooper.Scooper.Log.Error($"Verify error for {pickup.Name}: {exception}");
                double retryMs = _backoff.NextDelay(pickup.EntityId, now);
                _retryAt[pickup.EntityId] = now + retryMs;
                status.Log($"Pickup verify errored: {pickup.Name} (retry in {retryMs:F0}ms)");
                _pending.Remove(pickup);
            }
        }
    }

    /// <summary>
    /// Combines the entity's properties and checks the use history in them for this character; the
    /// sweep and verification both rely on this check.
    /// </summary>
    internal static bool IsUsedBy(IEntity entity, ulong characterId)
    {
        return ContainerRules.ListsId(entity.GetCombinedPropertyCollection(), characterId);
    }
}

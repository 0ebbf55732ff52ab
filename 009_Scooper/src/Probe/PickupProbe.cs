/*
 * Runs the pickup probe on the game thread. Each tick it checks that settings and a nonzero
 * character exist, and opens or closes the recording to match the ProbeRecording setting. While
 * recording, it drains queued requests, rechecks every capture, diffs open captures on a timer or
 * when marked dirty, rotates, and closes expired captures. Scooper pushes opens, moves, forgets
 * and verdicts through the internal entry points, and each of them returns at once while no
 * recording is open. Every closed record goes to the file builder, the summary model and a bounded
 * recent queue, and each change republishes one snapshot for the panel.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Scooper.Assignment;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;

namespace Scooper.Probe;

/// <summary>
/// Owns the recorder and the whole probe tick. Everything this class owns is touched
/// from the game thread; requests posted elsewhere wait in <see cref="ProbeRequests"/>
/// and are drained at the top of the next tick.
/// </summary>
internal static class PickupProbe
{
    /// <summary>How often open captures are diffed while nothing marks them dirty.</summary>
    internal const double FastDiffSeconds = 250;

    /// <summary>How often the candidate list is refreshed from the entity roster.</summary>
    internal const double CandidateRecheckSeconds = 5000;

    /// <summary>A tick that costs more than this is logged once.</summary>
    internal const double TickBudgetMs = 2;

    /// <summary>How many closed records the panel keeps.</summary>
    internal const int MaxRecentRecords = 20;

    /// <summary>The same error is logged again only after this long.</summary>
    private const double ErrorRateLimitSeconds = 5000;

    /// <summary>
    /// Holds every capture; all records reach this class through its Open, CloseExpired and
    /// CloseAll results.
    /// </summary>
    private static readonly PickupProbeRecorder Recorder = new();
    private static readonly PickupProbeModel Model = new();
    /// <summary>
    /// Entity candidates shared with the extractor's Index and Capture calls; ExpireCandidates is
    /// the only place that refills it, and Reset empties it.
    /// </summary>
    private static readonly List<ProbeCandidate> Candidates = new();
    /// <summary>
    /// Passed into every full Capture call, so gate classes worked out once are kept until Reset
    /// clears the cache.
    /// </summary>
    private static readonly Dictionary<uint, GateClass> GateCache = new();
    private static readonly Queue<PickupProbeRecord> Recent = new();
    /// <summary>
    /// Weenie ids already warned about, so each unreadable weenie is logged once until Reset clears
    /// the set.
    /// </summary>
    private static readonly HashSet<uint> ClassificationFailedFor = new();

    /// <summary>
    /// Negative infinity makes the first interval check always pass, because any TimeSec minus
    /// negative infinity is positive infinity.
    /// </summary>
    private static double _lastFastDiffSeconds = double.NegativeInfinity;
    private static double _lastRecheckSeconds = double.NegativeInfinity;
    private static double _lastErrorAt = double.NegativeInfinity;

    private static OlogFileBuilder? _recorderBuilder;
    /// <summary>
    /// The real recording flag: OpenRecorder sets it, CloseRecorder clears it, and Tick compares it
    /// with the wanted state to find the edge.
    /// </summary>
    private static bool _drainQueues;
    /// <summary>
    /// Whether the previous tick had a character, so losing one republishes the panel once rather
    /// than on every tick.
    /// </summary>
    private static bool _statusLive;
    private static ulong _character;
    private static double _timeSec;
    private static bool _tickBudgetWarned;
    /// <summary>
    /// Set by DrainPending when a change arrives for a candidate, which forces a diff before
    /// FastDiffSeconds has passed.
    /// </summary>
    private static bool _dirty;
    /// <summary>
    /// Volatile so that a write from another thread is seen by the tick that reads and clears it.
    /// </summary>
    private static volatile bool _restamp;
    private static string? _lastErrorName;

    /// <summary>Off in this build; while false the probe never starts recording.</summary>
    internal static readonly bool InstrumentationAvailable = false;

    /// <summary>Clears the panel's tallies and recent records on the next tick.</summary>
    internal static void RequestRestamp()
    {
        _restamp = true;
    }

    /// <summary>
    /// Everything the probe does per game tick. Returns false while no recording is open.
    /// </summary>
    internal static bool Tick(in TickState tick, IDdoGameDataProvider provider, ulong? character)
    {
        _timeSec = tick.TimeSec;
        CharacterConfig? settings = Scooper.Settings;

        // A null or zero character id counts as no character; the probe then does nothing and
        // reports no open recording.
        if (settings == null || character is not { } characterId || characterId == 0)
        {
            // Publishes only on the change from live to not live.
            if (_statusLive)
            {
                _statusLive = false;
                PublishStatus();
            }

            return false;
        }

        _statusLive = true;
        // With InstrumentationAvailable false this is always false, so the branch below can only
        // ever close.
        bool drainQueues = InstrumentationAvailable && settings.ProbeRecording;

        // Acts only on an edge; OpenRecorder and CloseRecorder each set _drainQueues themselves,
        // so the check below sees the new state.
        if (drainQueues != _drainQueues)
        {
            if (drainQueues)
                OpenRecorder(provider, characterId);
            else
                CloseRecorder();
        }

        if (!_drainQueues)
            return false;

        // Runs before this tick's work, so records closed later in the same tick count toward the
        // fresh tallies.
        if (_restamp)
        {
            _restamp = false;
            Model.Reset();
            Recent.Clear();
            PublishStatus();
        }

        // Taken before the try block, so the budget also covers ticks that end in an error.
        long stopwatchTicks = Stopwatch.GetTimestamp();
        try
        {
            // Queued probes, closes, changes and verifies are applied first, so the recheck and
            // the diff below see this tick's requests.
            DrainPending(provider, tick.TimeSec);
            RecheckCandidates(provider, tick.TimeSec);

            if (Recorder.OpenCount() > 0)
            {
                // Same units as tick.TimeSec. For example, with the last diff at 1000, a clean
                // tick at 1249 skips and a tick at 1250 diffs; a dirty flag diffs at once.
                if (_dirty || tick.TimeSec - _lastFastDiffSeconds >= FastDiffSeconds)
                {
                    _dirty = false;
                    _lastFastDiffSeconds = tick.TimeSec;
                    // The index is rewritten before the diff, so the recorder compares samples
                    // against current possessions.
                    SweepNewOwned(provider, tick.TimeSec);
                    DiffAndDecide(provider, tick.TimeSec);
                }
            }

            Recorder.Rotate(tick.TimeSec);

            // Candidate expiry runs on the slow timer; with the last run at 1000 it runs again at
            // 6000.
            if (tick.TimeSec - _lastRecheckSeconds >= CandidateRecheckSeconds)
            {
                _lastRecheckSeconds = tick.TimeSec;
                ExpireCandidates(provider);
            }

            if (Recorder.HasExpired(tick.TimeSec))
            {
                // Sweeps again before closing, so items gained since the last diff reach the final
                // records.
                SweepNewOwned(provider, tick.TimeSec);
                Records(Recorder.CloseExpired(tick.TimeSec, SafeQuestDid(provider)));
            }
        }
        catch (Exception e)
        {
            // An exception skips the remaining steps of this tick, but the timing check still runs
            // and true is still returned.
            ReportError(tick.TimeSec, e);
        }

        /* Warn-once, not warn-rate-limited: a probe tick over budget is a
           bug to fix, and a limiter would only bury it. */
        if (!_tickBudgetWarned)
        {
            // Elapsed time is measured only until the first warning; after that the timing is
            // skipped.
            double tickMs = Stopwatch.GetElapsedTime(stopwatchTicks).TotalMilliseconds;

            if (tickMs > TickBudgetMs)
            {
                _tickBudgetWarned = true;
                Scooper.Log.Warn($"ProbeTick took {tickMs:F1}ms (budget {TickBudgetMs}ms). Logged once.");
            }
        }

        return true;
    }

    /// <summary>
    /// The push, called from Scooper once a gate class is known for a pickup it attempts.
    /// </summary>
    internal static void PostOpen(PickupTarget target, IEntity entity, IEntity currentCharacter, GateClass gateClass, PendingAttempt? pending, IDdoGameDataProvider provider, double uiSeconds)
    {
        if (!_drainQueues)
            return;

        try
        {
            // With no pending attempt, the containment defaults to Ground.
            PickupProbeEvents.Open open = PickupProbeExtractor.Capture(entity, _character, gateClass, pending?.Containment ?? ContainmentKind.Ground, target.Source, target.Destination);
            CharacterConfig? settings = Scooper.Settings;

            // The capture time is stamped only when both a pending attempt and settings exist.
            if (pending != null && settings != null)
                ProbeClassifier.StampCaptureTime(open, pending, pending.ActionTime, settings.DefaultPickupRange);

            ProbeIndex index = PickupProbeExtractor.Index(provider, currentCharacter, Candidates, true);
            // A non-null result is handled like any closed record and goes straight to the file,
            // the model and the panel.
            PickupProbeRecord? record = Recorder.Open(open, index, ProbeInitiator.Scooper, _character, uiSeconds, DateTime.UtcNow.ToString("o"), SafeQuestDid(provider), null);

            if (record != null)
                Record(record);

            // Published even without a record, so the panel's open count follows the new capture.
            PublishStatus();
        }
        catch (Exception e)
        {
            // Errors go to the rate-limited log instead of back into Scooper's pickup path.
            ReportError(uiSeconds, e);
        }
    }

    /// <summary>Scooper's OnEntityMoved, passed on to the recorder.</summary>
    internal static void NoteEntityMoved(ulong entity, double uiSeconds)
    {
        if (!_drainQueues)
            return;

        try
        {
            Recorder.NoteEntityMoved(entity, uiSeconds);
        }
        catch (Exception e)
        {
            ReportError(uiSeconds, e);
        }
    }

    /// <summary>Drops an instance from the recorder.</summary>
    internal static void Forget(ulong instance)
    {
        if (!_drainQueues)
            return;

        try
        {
            Recorder.Forget(instance);
        }
        catch (Exception e)
        {
            // No time is passed in, so the last tick's time is used for rate limiting.
            ReportError(_timeSec, e);
        }
    }

    /// <summary>Scooper's MarkHandled, called exactly when its outcome updates the history.</summary>
    internal static void PostVerify(ulong actionInstance, VerifyOutcome outcome, PostActionState state, double uiSeconds)
    {
        if (!_drainQueues)
            return;

        try
        {
            Recorder.ApplyVerify(actionInstance, outcome, state, uiSeconds);
        }
        catch (Exception e)
        {
            ReportError(uiSeconds, e);
        }
    }

    /// <summary>Back to the idle state: nothing open, no candidates.</summary>
    internal static void Reset()
    {
        try
        {
            // Open captures are closed as Interrupted only while recording; the rest of the reset
            // runs either way.
            if (_drainQueues)
                CloseRecorder();
        }
        catch (Exception e)
        {
            ReportError(_timeSec, e);
        }

        Candidates.Clear();
        GateCache.Clear();
        ClassificationFailedFor.Clear();
        _dirty = false;
        // Dropping the builder means any later Record call updates the model and the panel but
        // writes no file.
        _recorderBuilder = null;
        _character = 0;
        _lastFastDiffSeconds = double.NegativeInfinity;
        _lastRecheckSeconds = double.NegativeInfinity;
        // The next tick with a character sets this again and republishes.
        _statusLive = false;
        PublishStatus();
    }

    /// <summary>Starts a recording for the given character and writes its header.</summary>
    private static void OpenRecorder(IDdoGameDataProvider provider, ulong characterId)
    {
        // Set first, because the candidate selection and every capture below read _character.
        _character = characterId;
        _recorderBuilder = new OlogFileBuilder(Scooper.ScooperDirectory, status => Scooper.Log.Warn(status));
        _recorderBuilder.Open(characterId);
        Candidates.Clear();
        // Restarts the recheck timer, so the next expiry comes one full CandidateRecheckSeconds
        // after this refill.
        _lastRecheckSeconds = _timeSec;
        ExpireCandidates(provider);
        // Stale requests from before the recording are dropped before new ones are accepted.
        ProbeRequests.Clear();
        ProbeRequests.Accepting = true;
        _drainQueues = true;

        // Blocks on the async call; the header's CandidateCount reflects the ExpireCandidates run
        // just above.
        IEntity? currentCharacter = provider.GetCurrentCharacterAsync().GetAwaiter().GetResult();
        _recorderBuilder.WriteHeader(new ProbeSessionHeader
        {
            StartedUtc = DateTime.UtcNow.ToString("o"),
            Version = typeof(Scooper).Assembly.GetName().Version?.ToString(),
            Character = ProbeFormat.Format(characterId),
            CharacterName = currentCharacter?.Name,
            Server = provider.GetServerName(),
            CandidateCount = Candidates.Count
        });
        Scooper.Log.Info("Pickup probe recording to " + _recorderBuilder.Path);
        PublishStatus();
    }

    /// <summary>
    /// Ends a recording. Anything still open closes as Interrupted.
    /// </summary>
    private static void CloseRecorder()
    {
        // Stops accepting first, so nothing is queued during the close; then every capture closes
        // with no quest id, and leftover requests are cleared.
        ProbeRequests.Accepting = false;
        Records(Recorder.CloseAll(_timeSec, null, ProbeCloseReason.Interrupted));
        ProbeRequests.Clear();
        _drainQueues = false;
        PublishStatus();
    }

    /// <summary>
    /// Order matters: probes, closes, changes, verifies, then forgets, so a verdict for an instance
    /// forgotten in the same tick is still applied.
    /// </summary>
    private static void DrainPending(IDdoGameDataProvider provider, double uiSeconds)
    {
        while (ProbeRequests.PendingProbes.TryDequeue(out ProbeRequest request))
            RequestProbe(provider, request.Instance, request.RequestId, uiSeconds);

        while (ProbeRequests.PendingCloses.TryDequeue(out ulong closeInstance))
            Recorder.InvalidateCapture(closeInstance, uiSeconds);

        while (ProbeRequests.PendingChanges.TryDequeue(out ulong changed))
        {
            Recorder.NoteChanged(changed);

            // A linear scan over the candidates, skipped once the flag is already set; changes for
            // instances that are not candidates never force a diff.
            if (!_dirty && Candidates.Any(candidate => candidate.InstanceId == changed))
                _dirty = true;
        }

        while (ProbeRequests.PendingVerifies.TryDequeue(out ProbeVerify verify))
            Recorder.ApplyVerify(verify, uiSeconds);

        while (ProbeRequests.PendingForgets.TryDequeue(out ulong forgetInstance))
            Recorder.Forget(forgetInstance, uiSeconds);
    }

    /// <summary>Reads every open capture's entity again and hands the sample to the recorder.</summary>
    private static void DiffAndDecide(IDdoGameDataProvider provider, double uiSeconds)
    {
        // Each open instance is sampled afresh, and the recorder decides from the difference.
        foreach (ulong instance in Recorder.OpenInstances())
        {
            ProbeSample sample = PickupProbeExtractor.Sample(provider, instance, _character);
            Recorder.Diff(instance, sample, uiSeconds);
        }
    }

    private static void RequestProbe(IDdoGameDataProvider provider, ulong instance, uint requestId, double uiSeconds)
    {
        // A second request for an instance that is already open, or one matched by
        // IsClassifierNpcName, is ignored.
        if (Recorder.IsOpen(instance) || ProbeCandidateClassifier.IsClassifierNpcName(instance))
            return;

        IEntity? entity = provider.GetEntityAsync(instance).GetAwaiter().GetResult();

        // A missing or deleted entity produces no capture and no record.
        if (entity == null || entity.IsDeleted)
            return;

        IEntity? currentCharacter = provider.GetCurrentCharacterAsync().GetAwaiter().GetResult();

        if (currentCharacter == null)
            return;

        CharacterConfig? settings = Scooper.Settings;

        if (settings == null)
            return;

        PickupProbeEvents.Open open;

        try
        {
            // Full classification first; if it throws, a bare capture with gate Unknown,
            // containment Ground and destination Inventory takes its place.
            open = PickupProbeExtractor.Capture(provider, currentCharacter, entity, _character, settings, Scooper.Messages, GateCache, Candidates);
        }
        catch (Exception ex)
        {
            try
            {
                open = PickupProbeExtractor.Capture(entity, _character, GateClass.Unknown, ContainmentKind.Ground, null, PickupDestination.Inventory);
            }
            catch (Exception fallback)
            {
                /* Unreadable even for the bare fallback: there is no row to attach
                   the failure to, so it stays in the log. */
                if (entity.WeenieId.HasValue && ClassificationFailedFor.Add(entity.WeenieId.Value))
                    Scooper.Log.Warn($"Probe cannot read 0x{entity.WeenieId:X8} ({entity.Name ?? "unknown"}); not probed: {fallback}");

                // No capture could be built, so nothing is opened for this request.
                return;
            }

            /* Said on the row as well as in the log. */
            open.NoteError($"{ex.GetType().Name}: {ex.Message}");

            // Each weenie is warned about once per reset; entities without a WeenieId are never
            // logged here.
            if (entity.WeenieId.HasValue && ClassificationFailedFor.Add(entity.WeenieId.Value))
                Scooper.Log.Warn($"Probe classification failed for 0x{entity.WeenieId:X8} ({entity.Name ?? "unknown"}): {ex}");
        }

        ProbeIndex index = PickupProbeExtractor.Index(provider, currentCharacter, Candidates, true);
        // Manual probes carry their request id, so the record can be matched back to the request.
        PickupProbeRecord? record = Recorder.Open(open, index, ProbeInitiator.Manual, _character, uiSeconds, DateTime.UtcNow.ToString("o"), SafeQuestDid(provider), requestId);

        if (record != null)
            Record(record);

        PublishStatus();
    }

    private static void RecheckCandidates(IDdoGameDataProvider provider, double uiSeconds)
    {
        // Iterates over a copy, because Discard inside the loop changes the recorder's captures.
        foreach (ProbeCapture capture in Recorder.Captures().ToList())
        {
            try
            {
                IEntity? entity = provider.GetEntityAsync(capture.Instance).GetAwaiter().GetResult();
                // The same test that Landed's first branch uses: non-default containment or a
                // trigger use.
                bool registerDiff = capture.Open.Containment != default || capture.Open.Destination == PickupDestination.TriggerUse;
                ProbeRecheck recheck = PickupProbeExtractor.Recheck(provider, entity, _character, registerDiff);
                Recorder.Recheck(capture.Instance, recheck, uiSeconds);
            }
            catch (Exception e)
            {
                // Drops the failing capture, so one unreadable entity does not throw again on
                // every later tick.
                Recorder.Discard(capture.Instance);
                ReportError(uiSeconds, e);
            }
        }
    }

    /// <summary>Re-indexes the current character's possessions for the open captures.</summary>
    private static void SweepNewOwned(IDdoGameDataProvider provider, double uiSeconds)
    {
        IEntity? currentCharacter = provider.GetCurrentCharacterAsync().GetAwaiter().GetResult();

        // Without a character no index is written, and the recorder keeps its previous one.
        if (currentCharacter == null)
            return;

        ProbeIndex index = PickupProbeExtractor.Index(provider, currentCharacter, Candidates, true);
        Recorder.WriteIndex(index, uiSeconds);
    }

    /// <summary>Drops candidates that left the roster and adds new ones from it.</summary>
    private static void ExpireCandidates(IDdoGameDataProvider provider)
    {
        IReadOnlyList<IEntity>? roster = provider.GetEntitiesAsync().GetAwaiter().GetResult();

        // A null roster leaves the candidate list untouched.
        if (roster == null)
            return;

        HashSet<ulong> alive = roster.Select(entity => entity.InstanceId).ToHashSet();
        // Candidates whose instance left the roster are removed before new ones are merged in.
        Candidates.RemoveAll(candidate => !alive.Contains(candidate.InstanceId));

        HashSet<ulong> opened = Candidates.Select(candidate => candidate.InstanceId).ToHashSet();

        foreach (ProbeCandidate candidate in CandidateMatcher.Select(roster, _character))
        {
            // An instance already listed keeps its existing entry; only unseen ids are appended.
            if (opened.Add(candidate.InstanceId))
                Candidates.Add(candidate);
        }
    }

    private static void Records(IEnumerable<PickupProbeRecord> records)
    {
        foreach (PickupProbeRecord record in records)
            Record(record);
    }

    private static void Record(PickupProbeRecord record)
    {
        _recorderBuilder?.Write(record);
        Model.Add(record);
        Recent.Enqueue(record);

        // Keeps the newest MaxRecentRecords; the 21st record pushes out the oldest.
        while (Recent.Count > MaxRecentRecords)
            Recent.Dequeue();

        // Flags only an explicit false; a null verdict prints nothing extra.
        string disagreement = record.VerdictAgrees == false ? " VERDICT DISAGREES" : string.Empty;
        Scooper.Messages.Debug($"Probe: {record.Item?.Name ?? "?"} [{record.Instance}] {record.Transition} landed={record.Landed}{disagreement}");
        PublishStatus();
    }

    /// <summary>Publishes everything the panel needs, and nothing it would have to ask for back.</summary>
    private static void PublishStatus()
    {
        // Recent is copied, so the panel gets a list of its own.
        PickupProbeSnapshot.Publish(new PickupProbeSnapshot
        {
            Recording = _drainQueues,
            OpenCaptures = Recorder.OpenCount(),
            Summary = Model.Summary(),
            RecordingPath = _recorderBuilder?.Path,
            LastLine = Model.LastLine(),
            Recent = Recent.ToList()
        });
    }

    /// <summary>
    /// Any failure reading the quest gives null instead of throwing.
    /// </summary>
    private static uint? SafeQuestDid(IDdoGameDataProvider provider)
    {
        try
        {
            return provider.GetCurrentQuestDidAsync().GetAwaiter().GetResult();
        }
        catch (Exception)
        {
            return null;
        }
    }

    private static void ReportError(double nowSeconds, Exception e)
    {
        string name = DiagnosticsLog.Format(e);

        // Repeats of the same formatted error inside the window are dropped. For example, logged
        // at 1000, suppressed at 5999, logged again at 6000; a different error logs at once and
        // restarts the window.
        if (name == _lastErrorName && nowSeconds - _lastErrorAt < ErrorRateLimitSeconds)
            return;

        _lastErrorName = name;
        _lastErrorAt = nowSeconds;
        Scooper.Log.Error($"PickupProbe error: {e}");
    }
}

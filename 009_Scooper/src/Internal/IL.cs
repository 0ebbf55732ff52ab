/*
 * Holds the small stateful helpers that a loot pickup loop relies on: a record of one candidate
 * item's details and contents, a bounded set of recently seen ids, smoothed per-phase timings, and
 * static queues that carry ids and entries between threads. Entity extension methods decide
 * ownership and filter passing. RetryBackoff and RetrySchedule space out repeated pickup attempts,
 * one with per-id delays that grow and one with a fixed ten-second interval. IntervalGate and
 * ValueChangeTracker let per-frame code run only when enough time has passed or a value has
 * changed, and HotKeyBinding compares key events to a stored chord. Apart from the ConcurrentQueue
 * fields of WorkQueues, the collections here take no locks.
 */
#region

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Properties;
using Scooper.Engine;
using Scooper.Frame.Threads;

#endregion

namespace Scooper.Internal;

/// <summary>
/// A mutable bag of one candidate's details; TotalValue and both content counts are computed on
/// every read rather than stored.
/// </summary>
internal class LootCandidate
{
    private ulong id;

    private byte code1;

    private byte code2;

    private byte code3;

    private WeenieType? weenieType;

    private int unitValue;

    private int quantity;

    private IArrayProperty contents;

    private HashSet<uint> tags;

    public ulong Id
    {
        get { return id; }
        set { id = value; }
    }

    public byte Code1
    {
        get { return code1; }
        set { code1 = value; }
    }

    public byte Code2
    {
        get { return code2; }
        set { code2 = value; }
    }

    public byte Code3
    {
        get { return code3; }
        set { code3 = value; }
    }

    public WeenieType? WeenieType
    {
        get { return weenieType; }
        set { weenieType = value; }
    }

    public int UnitValue
    {
        get { return unitValue; }
        set { unitValue = value; }
    }

    public int Quantity
    {
        get { return quantity; }
        set { quantity = value; }
    }

    public IArrayProperty Contents
    {
        get { return contents; }
        set { contents = value; }
    }

    public HashSet<uint> Tags
    {
        get { return tags; }
        set { tags = value; }
    }

    /// <summary>
    /// Counts each entry of Contents once, whatever its stack size, so three stacks of 10 give 3.
    /// </summary>
    public int ContentCount
    {
        get { return this.Contents.PropertiesOrEmpty<IProperty>().Count(); }
    }

    public int ContentStackTotal
    {
        get
        {
            // Missing or empty contents give 0 before any entry is read as an array property.
            if (this.Contents == null || !this.Contents.PropertiesOrEmpty<IProperty>().Any()) return 0;

            var total = 0;
            var entries = this.Contents.PropertiesOrEmpty<IArrayProperty>();

            foreach (var entry in entries)
            {
                // Entries without this property add nothing; entries holding 5, none and 7 total
                // 12.
                var value = entry.GetInt32PropertyValue(268449080u);
                if (value.HasValue) total = total + value.Value;
            }

            return total;
        }
    }

    public int TotalValue
    {
        // Product of per-unit value and quantity, so 25 and 4 give 100; in C#'s default unchecked
        // context a very large product wraps instead of throwing.
        get { return this.UnitValue * this.Quantity; }
    }
}

/// <summary>
/// Remembers at most capacity distinct ids and evicts them in first-added order; the HashSet
/// answers lookups, the Queue keeps insertion order, and both always hold the same ids.
/// </summary>
internal sealed class RecentIdSet
{
    private readonly int capacity;

    private readonly HashSet<ulong> ids = new();

    private readonly Queue<ulong> order = new();

    internal RecentIdSet(int capacity)
    {
        this.capacity = capacity;
    }

    internal int Count
    {
        get { return this.ids.Count; }
    }

    internal bool Contains(ulong id)
    {
        return this.ids.Contains(id);
    }

    internal void Add(ulong id)
    {
        // Adding an id that is already present returns early, so the id keeps its original place
        // and its age is not refreshed.
        if (!this.ids.Add(id)) return;
        this.order.Enqueue(id);

        // With capacity 2, adding 1, 2 and 3 evicts 1 and leaves 2 and 3; with capacity 0 the set
        // is empty after every add.
        while (this.ids.Count > this.capacity)
        {
            ulong oldest = this.order.Dequeue();
            this.ids.Remove(oldest);
        }
    }

    internal void Clear()
    {
        this.ids.Clear();
        this.order.Clear();
    }

    internal IReadOnlyList<ulong> Snapshot()
    {
        // Returns a copy in oldest-first order, so callers can iterate it while Add or Clear
        // changes the set.
        return new List<ulong>(this.order);
    }
}

internal class NamedEntity
{
    private ulong id;

    private string name;

    public ulong Id
    {
        get { return id; }
        set { id = value; }
    }

    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    public NamedEntity(string name, ulong id)
    {
        this.Name = name;
        this.Id = id;
    }
}

/// <summary>
/// Keeps an exponential moving average and a peak of elapsed times for each EnginePhase, indexed by
/// the enum's integer value, so phase values must run from 0 up to one less than the number of
/// members.
/// </summary>
internal sealed class PhaseTimings
{
    private const double Smoothing = 0.03;

    private readonly double[] averages = new double[PhaseCount];

    private readonly double[] peaks = new double[PhaseCount];

    private readonly bool[] seen = new bool[PhaseCount];

    /// <summary>
    /// Being static, this is set before any instance field initializer uses it to size the arrays.
    /// </summary>
    private static readonly int PhaseCount = Enum.GetValues<EnginePhase>().Length;

    private (int, int, int) counts;

    internal (int, int, int) Counts
    {
        get { return counts; }
        private set { counts = value; }
    }

    internal void Record(EnginePhase phase, double elapsed)
    {
        var index = (int)phase;
        // The first sample for a phase seeds the average directly; later ones weight the old
        // average 97% and the new sample 3%, so an average of 10 and a sample of 20 give 10.3.
        this.averages[index] = this.seen[index] ? (this.averages[index] * 0.97) + (elapsed * 0.03) : elapsed;
        this.seen[index] = true;
        // A peak only grows until ResetPeaks clears it.
        if (elapsed > this.peaks[index]) this.peaks[index] = elapsed;
    }

    internal double GetAverage(EnginePhase phase)
    {
        return this.averages[(int)phase];
    }

    internal double GetPeak(EnginePhase phase)
    {
        return this.peaks[(int)phase];
    }

    /// <summary>
    /// Clears only the peaks, while averages and seen flags stay, so after a reset the next
    /// positive sample becomes the new peak.
    /// </summary>
    internal void ResetPeaks()
    {
        Array.Clear(this.peaks);
    }

    internal void SetCounts(int first, int second, int third)
    {
        this.Counts = (first, second, third);
    }

    /// <summary>
    /// Gives display labels for the known phases and falls back to the enum member's name for any
    /// other phase.
    /// </summary>
    internal static string Describe(EnginePhase phase)
    {
        string text;

        switch (phase)
        {
            case EnginePhase.Prologue:
                text = "Every frame";
                break;
            case EnginePhase.PendingPickups:
                text = "Pending pickups";
                break;
            case EnginePhase.Sweep:
                text = "Sweep (60 ms)";
                break;
            case EnginePhase.RangeOverlay:
                text = "Range overlay (200 ms)";
                break;
            case EnginePhase.Probe:
                text = "Probe";
                break;
            default:
                text = phase.ToString();
                break;
        }

        return text;
    }
}

/// <summary>
/// Static queues shared across threads; ConcurrentQueue lets one thread enqueue while another
/// dequeues without locks, and Flag is volatile so a write on one thread is seen by reads on
/// others.
/// </summary>
internal static class WorkQueues
{
    internal const uint SignalCode = 0x70010403;

    internal static readonly ConcurrentQueue<ulong> PrimaryIds1 = new();

    internal static readonly ConcurrentQueue<ulong> PrimaryIds2 = new();

    internal static readonly ConcurrentQueue<ulong> PrimaryIds3 = new();

    internal static readonly ConcurrentQueue<byte> PrimaryCodes = new();

    internal static volatile bool Flag;

    internal static readonly ConcurrentQueue<ulong> SecondaryIds1 = new();

    internal static readonly ConcurrentQueue<ulong> SecondaryIds2 = new();

    internal static readonly ConcurrentQueue<ulong> SecondaryIds3 = new();

    internal static readonly ConcurrentQueue<QueuedEntry> SecondaryEntries = new();

    internal static readonly ConcurrentQueue<QueuedEvent> SecondaryEvents = new();

    /// <summary>
    /// Each loop runs until TryDequeue fails, so a queue is empty when its loop ends, though
    /// another thread may enqueue right after; Flag is left unchanged.
    /// </summary>
    internal static void ClearAll()
    {
        while (PrimaryIds1.TryDequeue(out _))
        {
        }

        while (PrimaryIds2.TryDequeue(out _))
        {
        }

        while (PrimaryIds3.TryDequeue(out _))
        {
        }

        while (PrimaryCodes.TryDequeue(out _))
        {
        }

        ClearSecondary();
    }

    /// <summary>
    /// Empties only the secondary queues and leaves the primary ids and codes in place.
    /// </summary>
    internal static void ClearSecondary()
    {
        while (SecondaryIds1.TryDequeue(out _))
        {
        }

        while (SecondaryIds2.TryDequeue(out _))
        {
        }

        while (SecondaryIds3.TryDequeue(out _))
        {
        }

        while (SecondaryEntries.TryDequeue(out _))
        {
        }

        while (SecondaryEvents.TryDequeue(out _))
        {
        }
    }
}

internal static class EntityExtensions
{
    /// <summary>
    /// Returns null when the bit-field property is absent; otherwise it tells whether the tested
    /// flag is set in that property.
    /// </summary>
    public static bool? HasStatusFlag(this IEntity entity)
    {
        return entity.GetCombinedPropertyCollection().GetBitFieldProperty(1991u)
            ?.HasEnumFlag(32u);
    }

    public static bool IsOwnedBy(this IEntity entity, ulong? ownerId)
    {
        // A null or zero ownerId always yields false, even when the entity's own OwnerId is also
        // zero.
        if (!ownerId.HasValue || ownerId.Value == 0UL) return false;

        return entity.OwnerId == ownerId;
    }

    public static bool IsOwnedBy(this IEntity entity, IEntity owner)
    {
        var ownerId = entity.OwnerId;
        var instanceId = owner.InstanceId;

        // The HasValue check is needed because GetValueOrDefault turns a null OwnerId into 0,
        // which would otherwise match an owner whose InstanceId is 0.
        return (ownerId.GetValueOrDefault() == instanceId) && ownerId.HasValue;
    }

    public static bool PassesFilter(this IEntity? entity, uint? filterId)
    {
        if (entity == null) return false;
        // When no filter is active, every non-null entity passes.
        if (!SpecialTargetRules.IsSpecialType(filterId)) return true;
        // The byte value may be null and is passed to Matches as it is.
        var value = entity.GetCombinedPropertyCollection()?.GetBytePropertyValue(268438318u);

        return SpecialTargetRules.IsPickable(filterId, entity.InstanceId, entity.Name,
            value);
    }

    public static bool PassesOwnFilter(this IEntity? entity)
    {
        var target = entity;

        // The filter id comes from the entity's own weenie enum property; a null entity still
        // reaches PassesFilter, which returns false for it.
        var filterId = target != null ? target.WeeniePropertyCollection?.GetEnumProperty(287u)?.UInt32Value : null;

        return PassesFilter(target, filterId);
    }

    public static bool IsKindTwoInstance(this IEntity? entity)
    {
        if (entity == null) return false;

        // BitConverter uses the host's byte order, so on little-endian machines index 7 is the
        // most significant byte, and an id of 0x0200000000000001 qualifies.
        var bytes = BitConverter.GetBytes(entity.InstanceId);

        return bytes[7] == 2;
    }
}

internal static class ExceptionFormatter
{
    internal static string Describe(Exception exception)
    {
        // Frame 0 of the exception's trace is the throwing method; without file info, only the IL
        // offset locates the spot within it.
        var frame = new System.Diagnostics.StackTrace(exception, false).GetFrame(0);
        var method = frame?.GetMethod();
        // When no frame or method is available, the result falls back to the exception type and
        // message; the located form leaves the message out.
        if (method == null) return exception.GetType().FullName + ": " + exception.Message;

        return
            $"{exception.GetType().FullName} at {method.DeclaringType?.FullName}.{method.Name}+{frame.GetILOffset()}";
    }
}

/// <summary>
/// Gives each id a delay that starts at 2000 ms, grows by 800 ms with each repeated request, and
/// starts over after 20 s without a request.
/// </summary>
internal class RetryBackoff
{
    internal const double BaseDelayMs = 2000d;

    internal const double StepMs = 800d;

    internal const double ResetAfterMs = 20000d;

    private readonly Dictionary<ulong, Entry> entries = new();

    public double NextDelay(ulong id, double now)
    {
        // A first request, or one made more than ResetAfterMs after the previous one, starts again
        // at zero attempts.
        if (!this.entries.TryGetValue(id, out var entry) || (now - entry.LastSeen) > ResetAfterMs)
        {
            entry = new Entry
            {
                Attempts = 0,
                LastSeen = now
            };

            this.entries[id] = entry;
        }
        else
        {
            entry.Attempts++;
            entry.LastSeen = now;
        }

        // Calls at 0, 1000 and 2000 ms give 2000, 2800 and 3600 ms, and a following call at 30000
        // ms gives 2000 again.
        return 2000d + (entry.Attempts * 800d);
    }

    public void Remove(ulong id)
    {
        this.entries.Remove(id);
    }

    public void Clear()
    {
        this.entries.Clear();
    }

    public void Prune(double now)
    {
        // Keys are collected first because removing from a Dictionary while enumerating it throws.
        var expired = new List<ulong>();

        foreach (var pair in this.entries)
            if ((now - pair.Value.LastSeen) > ResetAfterMs)
                expired.Add(pair.Key);

        foreach (var id in expired)
            this.entries.Remove(id);
    }

    /// <summary>
    /// A class rather than a struct, so the changes NextDelay makes to the retrieved entry persist
    /// in the dictionary.
    /// </summary>
    private sealed class Entry
    {
        public int Attempts;

        public double LastSeen;
    }
}

internal class PendingRetry
{
    private ulong id;

    private int attempts;

    private double lastAttempt;

    public ulong Id
    {
        get { return id; }
        set { id = value; }
    }

    public int Attempts
    {
        get { return attempts; }
        set { attempts = value; }
    }

    public double LastAttempt
    {
        get { return lastAttempt; }
        set { lastAttempt = value; }
    }

    public PendingRetry(ulong id)
    {
        this.Id = id;
        this.Attempts = 0;
    }
}

/// <summary>
/// A list of ids to retry, each handed out at most once per RetryIntervalMs; Contains, Remove and
/// Drop each scan the whole list.
/// </summary>
internal class RetrySchedule
{
    internal const double RetryIntervalMs = 10000d;

    private readonly List<PendingRetry> entries = new();

    public IReadOnlyList<PendingRetry> Items
    {
        get { return this.entries.AsReadOnly(); }
    }

    public bool Contains(ulong id)
    {
        return this.entries.Any(entry => entry.Id == id);
    }

    public void Add(ulong id, double now = 0d)
    {
        if (this.Contains(id)) return;
        // Duplicates are ignored; a new entry counts its first attempt as made at now, so it first
        // becomes due 10 s later.
        this.entries.Add(new PendingRetry(id) { Attempts = 1, LastAttempt = now });
    }

    public List<ulong> TakeDue(double now)
    {
        var due = new List<ulong>();

        foreach (var entry in this.entries)
            if (!((now - entry.LastAttempt) < 10000d))
            {
                entry.LastAttempt = now;
                entry.Attempts = entry.Attempts + 1;
                due.Add(entry.Id);
            }

        return due;
    }

    public void Remove(ulong id)
    {
        this.entries.RemoveAll(entry => entry.Id == id);
    }

    public void Drop(ulong id)
    {
        this.entries.RemoveAll(entry => entry.Id == id);
    }

    public void RetainOnly(HashSet<ulong> ids)
    {
        // Drops every entry whose id is not in ids.
        this.entries.RemoveAll(entry => !ids.Contains(entry.Id));
    }

    public void Clear()
    {
        this.entries.Clear();
    }
}

internal class HotKeyBinding
{
    /// <summary>Ctrl</summary>
    private bool ctrl;

    /// <summary>Shift</summary>
    private bool shift;

    /// <summary>Alt</summary>
    private bool alt;

    public Keys Key { get; set; }


    public bool Ctrl
    {
        get { return this.ctrl; }
        set { this.ctrl = value; }
    }


    public bool Shift
    {
        get { return this.shift; }
        set { this.shift = value; }
    }

    public bool Alt
    {
        get { return this.alt; }
        set { this.alt = value; }
    }


    public bool Matches(HotKeyEventArgs hotKeyEventArgs)
    {
        // All four parts must match exactly, so a Ctrl+K binding does not fire on Ctrl+Shift+K.
        return (hotKeyEventArgs.Key == (uint)this.Key) && (hotKeyEventArgs.Control == this.Ctrl)
                                                       && (hotKeyEventArgs.Shift == this.Shift)
                                                       && (hotKeyEventArgs.Alt == this.Alt);
    }

    public override string ToString()
    {
        // Modifiers are listed in Ctrl, Shift, Alt order before the key's enum name, so a binding
        // with Ctrl and Alt set reads "Ctrl+Alt+" followed by the key.
        return
            $"{(this.Ctrl ? "Ctrl+" : "")}{(this.Shift ? "Shift+" : "")}{(this.Alt ? "Alt+" : "")}{this.Key}";
    }


    public HotKeyBinding()
    {
    }
}

internal sealed class ValueChangeTracker
{
    private readonly Dictionary<ulong, ulong> values = new();

    internal bool Update(ulong key, ulong value)
    {
        // Returns true and stores the value when a key is first seen or its value differs from the
        // stored one, so updates of 5, 5 and 6 return true, false and true.
        if (this.values.TryGetValue(key, out var previous) && (previous == value)) return false;
        this.values[key] = value;

        return true;
    }

    internal void Clear()
    {
        this.values.Clear();
    }
}

/// <summary>
/// IsDue only checks; callers must call Mark after doing the work, or the gate stays due on every
/// frame, and it is due at once before the first Mark or after Reset.
/// </summary>
internal sealed class IntervalGate
{
    private double? lastTime;

    internal bool IsDue(in FrameContext frame, double interval)
    {
        // Uses greater-or-equal, so with an interval of 200 and a last mark at 1000 it is due at
        // exactly 1200.
        return !this.lastTime.HasValue || (frame.Now - this.lastTime.Value >= interval);
    }

    internal void Mark(in FrameContext frame)
    {
        this.lastTime = frame.Now;
    }

    internal void Reset()
    {
        this.lastTime = null;
    }
}

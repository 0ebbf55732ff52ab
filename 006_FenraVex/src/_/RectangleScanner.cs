/*
 * Reads an objective entity's stage and two compass rectangles from game memory into a
 * TargetState, and TargetSession compares successive states to tell its listener about changes and
 * completion. Rectangle id lists come from NodeTableReader, which walks a linked-node table
 * reached through a pointer stored inside the entity. Services builds the shared instances in its
 * static constructor. Dispatcher runs posted work on whichever thread calls Pump. FrameScheduler
 * runs the registered handlers on each Tick and pulses a FrameSignal when any of them did work.
 */
using System.Collections.Concurrent;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Enums;
using CalroZo.Sdk.Properties;

namespace 죮;

/// <summary>
/// Each reader turns a null entity or a failed property lookup into false, 0 or null instead of
/// throwing.
/// </summary>
internal static class EntityPropertyReader
{
    public static bool TryGetId(global::줅.죕? entity, uint property, out ulong id)
    {
        id = 0;
        if (entity is null || !entity.줅(property, out global::줅.줃? value))
        {
            return false;
        }

        id = value.죮();
        return true;
    }

    public static object? GetValue(global::줅.죕? entity, uint property)
    {
        return entity is not null && entity.줅(property, out global::줅.줃? value) ? value.죛() : null;
    }

    public static string? GetString(global::줅.죕? entity, uint property)
    {
        object? value = GetValue(entity, property);
        // A 죶 value gives its Text and a string is used as is; any other type passes null to the
        // scrub.
        return NameGenerator.ScrubString(value is 죶 text ? text.Text : value as string, false)?.Trim();
    }

    /// <summary>
    /// This is a lazy iterator: an unrecognised source type or a null list yields nothing, and
    /// items that are not entities are skipped.
    /// </summary>
    public static IEnumerable<global::줅.죕> GetChildren(object source)
    {
        IReadOnlyList<object>? items = null;
        if (source is global::줅.좰 list)
        {
            items = list.죮();
        }
        else if (source is global::죗.죗 container)
        {
            items = container.awj();
        }

        if (items is null)
        {
            yield break;
        }

        foreach (object item in items)
        {
            if (item is global::줅.죕 entity)
            {
                yield return entity;
            }
        }
    }
}

internal static class Services
{
    public static PartyInviteTracker Events { get; private set; } = null!;

    public static PartyTracker Party { get; private set; } = null!;

    public static GuildTracker Timers { get; private set; } = null!;

    public static FriendTracker Progress { get; private set; } = null!;

    public static TargetSession Target { get; private set; } = null!;

    static Services()
    {
        Initialize(null, null, null);
    }

    /// <summary>
    /// Null arguments fall back to a UTC clock and to 죩.죺 for the player id. Calling this again
    /// replaces all five instances, but references taken earlier keep pointing at the old ones.
    /// </summary>
    public static void Initialize(FenraVex.Shortcuts.ISocialListener? listener, Func<ulong>? playerId, Func<DateTime>? clock)
    {
        listener ??= new FenraVex.Shortcuts.SocialEventsListener();
        playerId ??= () => global::줅.ClientHub.죺();
        clock ??= static () => DateTime.UtcNow;
        Func<ulong, string> nameLookup = static id => LookupName(id);
        // Events is read when the delegate runs, not when it is built, so messages reach whichever
        // Events instance is current at that moment.
        Action<string> log = static message => Events.ConfirmJoined(message);
        Events = new PartyInviteTracker(listener, clock);
        Party = new PartyTracker(listener, playerId, nameLookup, log);
        Timers = new GuildTracker(listener, playerId, clock);
        Progress = new FriendTracker(listener);
        Target = new TargetSession(listener);
    }

    public static void ResetAll()
    {
        Events.Clear();
        Party.Clear();
        Timers.Clear();
        Progress.Clear();
        Target.Reset();
    }

    /// <summary>
    /// Returns null when the list is null, when no member has the id, or when the lookup throws;
    /// with duplicate ids the first member wins.
    /// </summary>
    private static string LookupName(ulong id)
    {
        try
        {
            return global::줅.PartyMemberStore.죗()?.FirstOrDefault(member => member.Id == id)?.Name;
        }
        catch (Exception)
        {
            return null;
        }
    }
}

/// <summary>
/// The table holds a bucket-array pointer at offset 32 and a bucket count at offset 48; each 8-byte
/// slot heads a singly linked chain of Node records.
/// </summary>
internal static class NodeTableReader
{
    public const uint PrimaryType = 256;
    public const uint SecondaryType = 4096;
    /// <summary>
    /// Nodes are counted across all buckets together, so a chain that loops back on itself ends the
    /// walk after 4096 nodes.
    /// </summary>
    private const int MaxNodes = 4096;
    private const int BucketsOffset = 32;
    private const int BucketCountOffset = 48;
    private const uint MaxBucketCount = 0x1000;

    /// <summary>
    /// A failed read or an invalid pointer returns the ids gathered so far rather than an empty
    /// list, and ids are not de-duplicated.
    /// </summary>
    public static unsafe List<ulong> ReadIds(nint table, uint type)
    {
        List<ulong> ids = [];
        if (!IsValidPointer(table) ||
            !global::줅.좿.줅<nint>((void*)((byte*)table + BucketsOffset), out var buckets) ||
            !global::줅.좿.줅<uint>((void*)((byte*)table + BucketCountOffset), out var bucketCount))
        {
            return ids;
        }

        if (bucketCount == 0 || bucketCount > MaxBucketCount || !IsValidPointer(buckets))
        {
            return ids;
        }

        var visited = 0;
        for (var bucket = 0u; bucket < bucketCount; bucket++)
        {
            if (!global::줅.좿.줅<nint>((void*)(buckets + (nint)(8 * bucket)), out var node))
            {
                return ids;
            }

            // A pointer that fails the check ends only this bucket's chain; the walk continues
            // with the next bucket.
            while (node != nint.Zero && IsValidPointer(node))
            {
                // The counter is incremented before the comparison, so the 4097th node stops the
                // walk before it is read.
                if ((visited = visited + 1) > MaxNodes || !global::줅.좿.줅<Node>((void*)node, out var entry))
                {
                    return ids;
                }

                if (entry.Type == type && entry.Id != 0)
                {
                    ids.Add(entry.Id);
                }

                node = entry.Next;
            }
        }

        return ids;
    }

    /// <summary>
    /// Rejects zero and any address with a bit set under the mask, then requires the byte just
    /// before the address to read as 187.
    /// </summary>
    private static unsafe bool IsValidPointer(nint pointer)
    {
        var address = (ulong)pointer;
        if (address == 0 || (address & 0xFFFF000000000007UL) != 0)
        {
            return false;
        }

        if (!global::줅.좿.줅<byte>((void*)(pointer - 1), out var marker))
        {
            return false;
        }

        return marker == 187;
    }

    /// <summary>
    /// Field order sets the layout read from memory: on a 64-bit process Id sits at offset 0, Next
    /// at 8 and Type at 16.
    /// </summary>
    private struct Node
    {
        public ulong Id;
        public nint Next;
        public uint Type;
    }
}

/// <summary>
/// Every field is guarded by sync, and listener calls are made only after the lock is released.
/// </summary>
internal sealed class TargetSession
{
    private readonly object sync = new();
    private readonly FenraVex.Shortcuts.ISocialListener listener;
    private string targetName = string.Empty;
    private ulong targetId;
    private TargetState? lastState;
    /// <summary>
    /// Holds the stage at which an active rectangle was seen; completion is reported only while it
    /// equals the current stage.
    /// </summary>
    private int? pendingStage;

    public TargetSession(FenraVex.Shortcuts.ISocialListener listener)
    {
        this.listener = listener;
    }

    public bool HasTarget
    {
        get
        {
            lock (sync)
            {
                return targetId != 0;
            }
        }
    }

    public ulong TargetId
    {
        get
        {
            lock (sync)
            {
                return targetId;
            }
        }
    }

    public string TargetName
    {
        get
        {
            lock (sync)
            {
                return targetName;
            }
        }
    }

    public TargetState? LastState
    {
        get
        {
            lock (sync)
            {
                return lastState;
            }
        }
    }

    /// <summary>
    /// An id of 0 is ignored; a new target replaces the old one without sending an end
    /// notification.
    /// </summary>
    public void Start(object? title, ulong id)
    {
        if (id == 0)
        {
            return;
        }

        string name = (title as 죶)?.Text ?? string.Empty;
        lock (sync)
        {
            targetId = id;
            targetName = name;
            lastState = null;
            pendingStage = null;
        }

        listener.OnFriendOnline(id, name);
    }

    /// <summary>
    /// Clears the held target even when it differs from id, then notifies the listener with the id
    /// passed in.
    /// </summary>
    public void End(ulong id)
    {
        lock (sync)
        {
            this.Clear();
        }

        listener.OnPlayerLeft(id);
    }

    /// <summary>
    /// The update is dropped when state is null or no target is set; the first update after Start
    /// always counts as a change because lastState is null.
    /// </summary>
    public void Update(TargetState? state)
    {
        if (state is null)
        {
            return;
        }

        ulong id;
        bool changed;
        var completed = false;
        lock (sync)
        {
            if (targetId == 0)
            {
                return;
            }

            id = targetId;
            changed = !state.Matches(lastState);
            var sameStage = lastState is not null && lastState.Stage == state.Stage;
            if (!sameStage)
            {
                pendingStage = null;
            }

            if (state.Primary.Active || state.Secondary.Active)
            {
                pendingStage = state.Stage;
            }

            // Example: a stage 2 update with Primary active sets pendingStage to 2. A later stage
            // 2 update with both rectangles zero and no ids, following a non-empty one, reports
            // completion once. sameStage is true only when lastState is non-null, which the !
            // relies on.
            if (pendingStage == state.Stage && sameStage && !IsEmpty(lastState!) && IsEmpty(state))
            {
                completed = true;
                pendingStage = null;
            }

            lastState = state;
        }

        // For the same update the change is sent before the completion, and the change carries the
        // stage.
        if (changed)
        {
            listener.OnGuildLevelChanged(state.Stage);
        }

        if (completed)
        {
            listener.OnFriendOffline(id);
        }
    }

    /// <summary>
    /// Unlike End, this notifies no one.
    /// </summary>
    public void Reset()
    {
        lock (sync)
        {
            this.Clear();
        }
    }

    private static bool IsEmpty(TargetState state)
    {
        return IsEmpty(state.Primary) && IsEmpty(state.Secondary);
    }

    /// <summary>
    /// Active is not checked, so an active rectangle with zero bounds and no ids still counts as
    /// empty.
    /// </summary>
    private static bool IsEmpty(CompassRect rect)
    {
        return rect.Ids.Count == 0 &&
          rect.X == 0 &&
          rect.Y == 0 &&
          rect.Width == 0 &&
          rect.Height == 0;
    }

    private void Clear()
    {
        targetId = 0;
        targetName = string.Empty;
        lastState = null;
        pendingStage = null;
    }
}

internal sealed class TargetState
{
    public int Stage { get; set; }

    public CompassRect Primary { get; set; } = new();

    public CompassRect Secondary { get; set; } = new();

    public bool Matches(TargetState? other)
    {
        return other is not null && Stage == other.Stage && Primary.Matches(other.Primary) && Secondary.Matches(other.Secondary);
    }
}

internal sealed class CompassRect
{
    public bool Active { get; set; }

    public uint X { get; set; }

    public uint Y { get; set; }

    public uint Width { get; set; }

    public uint Height { get; set; }

    public List<ulong> Ids { get; set; } = [];

    /// <summary>
    /// Once the counts agree, the ids compare as sets: [1, 2] matches [2, 1], and [1, 1, 2] also
    /// matches [1, 2, 2].
    /// </summary>
    public bool Matches(CompassRect other)
    {
        return other is not null && Active == other.Active && X == other.X && Y == other.Y && Width == other.Width && Height == other.Height && Ids.Count == other.Ids.Count
               && !Ids.Except(other.Ids).Any() && !other.Ids.Except(Ids).Any();
    }
}

internal static class CompassTargetReader
{
    private const int TableOffset = 72;
    private static readonly uint[] TrackedProperties = [268_442_089u, 268_442_008u, 268_442_061u, 268_442_065u, 268_442_063u, 268_442_062u];

    /// <summary>
    /// A missing or failing primary gives null, which Update drops; a missing or failing secondary
    /// gives only an empty rectangle.
    /// </summary>
    public static TargetState? ReadState(ulong primaryId, ulong secondaryId)
    {
        global::죛.GameEntity primary = global::줅.EntityRegistry.죗(primaryId);
        if (primary is null || !global::줅.TaskHelpers.줅(primary, TrackedProperties))
        {
            return null;
        }

        global::죛.GameEntity secondary = global::줅.EntityRegistry.죗(secondaryId);
        if (secondary is not null && !global::줅.TaskHelpers.줅(secondary, TrackedProperties))
        {
            secondary = null;
        }

        return new TargetState
        {
          Stage = primary.GetInt32Property(268_442_089u)?.Int32Value ?? 0,
          Primary = ReadRect(primary),
          Secondary = ReadRect(secondary)
        };
    }

    /// <summary>
    /// Returns -1 when the entity is missing or fails the check, and 0 when it passes but has no
    /// value, so callers can tell the two apart.
    /// </summary>
    public static int ReadStage(ulong id)
    {
        global::죛.GameEntity entity = global::줅.EntityRegistry.죗(id);
        var property = 268_442_089u;
        return entity is null || !global::줅.TaskHelpers.줅(entity, [property]) ? -1 : entity.GetInt32Property(property)?.Int32Value ?? 0;
    }

    /// <summary>
    /// The primary list is checked first; an item found in neither list, or a zero table that
    /// leaves both reads empty, gives 0.
    /// </summary>
    public static uint FindListType(ulong ownerId, ulong itemId)
    {
        nint table = GetTable(global::줅.EntityRegistry.죗(ownerId));
        if (NodeTableReader.ReadIds(table, NodeTableReader.PrimaryType).Contains(itemId))
        {
            return NodeTableReader.PrimaryType;
        }

        return NodeTableReader.ReadIds(table, NodeTableReader.SecondaryType).Contains(itemId) ? NodeTableReader.SecondaryType : (uint)0;
    }

    private static CompassRect ReadRect(global::죛.GameEntity? entity)
    {
        if (entity is null)
        {
            return new CompassRect();
        }

        return new CompassRect
        {
          Active = (entity.GetByteProperty(268_442_008u)?.ByteValue ?? 0) != 0,
          X = ReadUInt(entity, DdoProperty.PropObjectCompassTargetRectX),
          Y = ReadUInt(entity, DdoProperty.PropObjectCompassTargetRectTopLeftY),
          Width = ReadUInt(entity, DdoProperty.PropObjectCompassTargetRectWidth),
          Height = ReadUInt(entity, DdoProperty.PropObjectCompassTargetRectHeight),
          Ids = NodeTableReader.ReadIds(GetTable(entity), NodeTableReader.PrimaryType)
        };
    }

    /// <summary>
    /// Negative values clamp to 0 instead of wrapping: -5 gives 0, not 4294967291.
    /// </summary>
    private static uint ReadUInt(global::죛.GameEntity entity, DdoProperty property)
    {
        return (uint)Math.Max(0, entity.GetInt32Property((uint)property)?.Int32Value ?? 0);
    }

    /// <summary>
    /// Reads the pointer stored 72 bytes past the entity's PointerAddress, and gives 0 if the entity is
    /// null, that value is zero or the read fails.
    /// </summary>
    private static unsafe nint GetTable(global::죛.GameEntity? entity)
    {
        nint address = entity?.PointerAddress ?? nint.Zero;
        return address == nint.Zero || !global::줅.좿.줅<nint>((void*)((byte*)address + TableOffset), out var table) ? (nint)0 : table;
    }
}

/// <summary>
/// Handlers run in registration order on each Tick and share one context; the frame count starts at
/// 1.
/// </summary>
internal sealed class FrameScheduler
{
    private readonly List<IFrameJob> handlers = [];
    private readonly FrameSignal signal = new();
    private readonly Dispatcher dispatcher;
    private readonly IFrameClock clock;
    private long frame;

    public FrameScheduler(IFrameClock clock, Dispatcher dispatcher)
    {
        this.clock = clock;
        this.dispatcher = dispatcher;
    }

    public void Register(IFrameJob handler)
    {
        handlers.Add(handler);
    }

    public void Tick()
    {
        var current = Interlocked.Increment(ref frame);
        FrameContext context = new FrameContext(current, clock.줅, dispatcher.IsDispatcherThread);
        var handled = false;
        for (var i = 0; i < handlers.Count; i++)
        {
            // Using |= keeps calling the later handlers even after one of them returns true.
            handled |= handlers[i].죮(in context);
        }

        if (handled)
        {
            signal.Pulse();
        }
    }

    internal long Frame => Volatile.Read(ref frame);

    internal FrameSignal Signal => signal;

    internal IFrameClock Clock => clock;

    internal bool IsDispatcherThread => dispatcher.IsDispatcherThread;
}

internal sealed class Dispatcher
{
    private readonly ConcurrentQueue<Action> queue = new();

    private int batchSize = 256;

    /// <summary>
    /// Holds -1 until the first Pump, so until then IsDispatcherThread is false and Invoke always
    /// queues.
    /// </summary>
    private volatile int threadId = -1;

    public int BatchSize
    {
        get => batchSize;
        set => batchSize = value;
    }

    public bool IsDispatcherThread => Environment.CurrentManagedThreadId == threadId;

    public int PendingCount => queue.Count;

    public void Pump()
    {
        threadId = Environment.CurrentManagedThreadId;
        this.RunQueued();
    }

    private void RunQueued()
    {
        var limit = this.BatchSize;
        // The limit is tested before dequeuing. With 300 actions queued and the default of 256, 44
        // wait for the next Pump, and a limit of 0 or less runs none.
        for (var i = 0; i < limit && queue.TryDequeue(out var action); i++)
        {
            action();
        }
    }

    /// <summary>
    /// On the dispatcher thread the action runs inline and a throw becomes a faulted task. On any
    /// other thread the task completes when a later Pump runs the wrapper.
    /// </summary>
    public Task Invoke(Action action)
    {
        if (this.IsDispatcherThread)
        {
            try
            {
                action();
                return Task.CompletedTask;
            }
            catch (Exception ex)
            {
                return Task.FromException(ex);
            }
        }

        var completion = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        queue.Enqueue(() =>
        {
            try
            {
                action();
                completion.SetResult();
            }
            catch (Exception ex)
            {
                completion.SetException(ex);
            }
        });
        return completion.Task;
    }
}

internal static class DispatcherHost
{
    private static readonly Dispatcher instance = new();

    public static Dispatcher Instance => instance;

    public static bool IsDispatcherThread => Instance.IsDispatcherThread;

    public static void Pump()
    {
        Instance.Pump();
    }

    public static Task Invoke(Action action)
    {
        return Instance.Invoke(action);
    }

    public static Task<T> Invoke<T>(Func<T> func)
    {
        return DispatcherHost.Instance.Invoke<T>(func);
    }
}

/// <summary>
/// Next completes at the first Pulse after it was read, and each Pulse installs a fresh pending
/// task.
/// </summary>
internal sealed class FrameSignal
{
    private TaskCompletionSource current = new(TaskCreationOptions.RunContinuationsAsynchronously);

    public Task Next => Volatile.Read(ref current).Task;

    public void Pulse()
    {
        TaskCompletionSource taskCompletionSource = new(TaskCreationOptions.RunContinuationsAsynchronously);
        // The new source is swapped in before the old one completes, so a woken waiter that reads
        // Next gets the new, still pending task.
        Interlocked.Exchange(ref current, taskCompletionSource).TrySetResult();
    }
}

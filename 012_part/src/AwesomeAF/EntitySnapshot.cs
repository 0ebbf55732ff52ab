/*
 * Captures timestamped snapshots of game entities through IDdoGameDataProvider and finds the
 * newest fresh snapshot for a given id. CaptureAsync reads any entity by id and returns null when
 * the id is zero, the entity is missing, or its location has no position or a landblock of
 * uint.MaxValue. CaptureCurrentAsync reads the current character, always returns a snapshot, and
 * records the duration of each provider read into the Timings buckets. EntitySnapshots.FindLatest
 * filters a list by id and MaxAge and keeps the latest capture time. MovementPacket is an explicit
 * 80-byte layout with accessors for packed subfields and flag bits.
 */
using AutoFollow;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using static CalroZo.Sdk.Extensions;

namespace AwesomeAF;

internal static class EntitySnapshots
{
    /// <summary>
    /// A snapshot counts as fresh only if it was captured strictly after now minus this. With now
    /// at 12:00:10, a capture at exactly 12:00:00 is rejected.
    /// </summary>
    internal static readonly TimeSpan MaxAge = TimeSpan.FromSeconds(10);

    /// <summary>
    /// Makes a single pass over the list. It returns null for a null list or a zero id, and also
    /// when no entry is fresh.
    /// </summary>
    internal static EntitySnapshot? FindLatest(IReadOnlyList<EntitySnapshot>? snapshots, ulong instanceId, DateTime now)
    {
        if (snapshots is null || instanceId == 0UL)
        {
            return null;
        }

        EntitySnapshot? latest = null;
        for (var index = 0; index < snapshots.Count; index++)
        {
            var snapshot = snapshots[index];
            if (IsFresh(snapshot, instanceId, now))
            {
                // The comparison is strict, so when two fresh snapshots share a capture time, the
                // one earlier in the list is kept.
                if (latest is not null && snapshot.GetCapturedAt() <= latest.Value.GetCapturedAt())
                {
                    continue;
                }

                latest = snapshot;
            }
        }

        return latest;
    }

    internal static bool IsFresh(EntitySnapshot snapshot, ulong instanceId, DateTime now)
    {
        // This repeats FindLatest's zero-id guard so IsFresh also works when called on its own.
        // The age window has no upper bound, so a capture time later than now still counts as
        // fresh.
        return instanceId != 0UL && snapshot.GetInstanceId() == instanceId && snapshot.GetCapturedAt() > now - MaxAge;
    }
}

/// <summary>
/// Fields sit at fixed byte offsets. Bytes 8–15 and 28–31 are unused gaps, Vector3 takes 12 bytes
/// and Quaternion takes 16 (bytes 48–63), and Bits ends at byte 67, leaving padding up to the
/// declared Size of 80.
/// </summary>
[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 80)]
internal struct MovementPacket
{
    [FieldOffset(0)]
    public byte Kind;

    [FieldOffset(1)]
    public bool FlagA;

    [FieldOffset(2)]
    public bool FlagB;

    [FieldOffset(3)]
    public bool FlagC;

    [FieldOffset(4)]
    public uint PackedValue;

    [FieldOffset(16)]
    public System.Numerics.Vector3 Position;

    [FieldOffset(32)]
    public System.Numerics.Vector3 Velocity;

    [FieldOffset(48)]
    public System.Numerics.Quaternion Rotation;

    [FieldOffset(64)]
    public uint Bits;

    /// <summary>
    /// PackedValue is split by masks and shifts. For 0x12345678, the low byte is 0x78, the second
    /// byte is 0x56 and the high word is 0x1234; bits 16–23 can only be read through the high word.
    /// </summary>
    public byte GetLowByte() => (byte)(PackedValue & 0xFF);
    public byte GetSecondByte() => (byte)((PackedValue & 0xFF00) >> 8);
    public ushort GetHighWord() => (ushort)((PackedValue & 0xFFFF0000) >> 16);
    public bool HasBitA() => Bits.HasFlag((uint)BitFlags.BitA);
    /// <summary>
    /// Clearing ANDs Bits with the inverted flag, so the other bits are unchanged. For Bits 0b111,
    /// calling SetBitB(false) gives 0b101.
    /// </summary>
    public void SetBitA(bool value) => Bits = value ? Bits.SetFlag((uint)BitFlags.BitA) : Bits & ~(uint)BitFlags.BitA;
    public bool HasBitB() => Bits.HasFlag((uint)BitFlags.BitB);
    public void SetBitB(bool value) => Bits = value ? Bits.SetFlag((uint)BitFlags.BitB) : Bits & ~(uint)BitFlags.BitB;
    public bool HasBitC() => Bits.HasFlag((uint)BitFlags.BitC);
    public void SetBitC(bool value) => Bits = value ? Bits.SetFlag((uint)BitFlags.BitC) : Bits & ~(uint)BitFlags.BitC;

    [Flags]
    private enum BitFlags : uint
    {
        BitA = 1U << 0,
        BitB = 1U << 1,
        BitC = 1U << 2
    }
}

/// <summary>
/// A mutable struct whose state is reached only through get/set pairs. A default instance is all
/// zeros, and an instance id of 0 is rejected by FindLatest and IsFresh. Because it is a value
/// type, calling a setter on a copy (for example, a list element read into a local) leaves the
/// original unchanged.
/// </summary>
internal struct EntitySnapshot
{
    private int processId;

    public readonly int GetProcessId() => processId;

    public void SetProcessId(int value)
    {
        processId = value;
    }

    private ulong instanceId;

    public readonly ulong GetInstanceId() => instanceId;

    public void SetInstanceId(ulong value)
    {
        instanceId = value;
    }

    /// <summary>
    /// Filled only by CaptureCurrentAsync, from LeaderTracker's current snapshot; otherwise it
    /// stays 0.
    /// </summary>
    private ulong followTargetId;

    public readonly ulong GetFollowTargetId() => followTargetId;

    public void SetFollowTargetId(ulong value)
    {
        followTargetId = value;
    }

    private bool extraFlag;

    public readonly bool GetExtraFlag() => extraFlag;

    public void SetExtraFlag(bool value)
    {
        extraFlag = value;
    }

    private DateTime createdAt;

    public readonly DateTime GetCreatedAt() => createdAt;

    public void SetCreatedAt(DateTime value)
    {
        createdAt = value;
    }

    private Guid sourceId;

    public readonly Guid GetSourceId() => sourceId;

    public void SetSourceId(Guid value)
    {
        sourceId = value;
    }

    private DateTime positionUpdatedAt;

    public readonly DateTime GetPositionUpdatedAt() => positionUpdatedAt;

    public void SetPositionUpdatedAt(DateTime value)
    {
        positionUpdatedAt = value;
    }

    private byte region;

    public readonly byte GetRegion() => region;

    public void SetRegion(byte value)
    {
        region = value;
    }

    private uint areaId;

    public readonly uint GetAreaId() => areaId;

    public void SetAreaId(uint value)
    {
        areaId = value;
    }

    private byte landblockX;

    public readonly byte GetLandblockX() => landblockX;

    public void SetLandblockX(byte value)
    {
        landblockX = value;
    }

    private byte landblockY;

    public readonly byte GetLandblockY() => landblockY;

    public void SetLandblockY(byte value)
    {
        landblockY = value;
    }

    private float cameraPitch;

    public readonly float GetCameraPitch() => cameraPitch;

    public void SetCameraPitch(float value)
    {
        cameraPitch = value;
    }

    private System.Numerics.Vector3 position;

    public readonly System.Numerics.Vector3 GetPosition() => position;

    public void SetPosition(System.Numerics.Vector3 value)
    {
        position = value;
    }

    private System.Numerics.Vector3 velocity;

    public readonly System.Numerics.Vector3 GetVelocity() => velocity;

    public void SetVelocity(System.Numerics.Vector3 value)
    {
        velocity = value;
    }

    private System.Numerics.Quaternion heading;

    public readonly System.Numerics.Quaternion GetHeading() => heading;

    public void SetHeading(System.Numerics.Quaternion value)
    {
        heading = value;
    }

    private ulong selectedObjectId;

    public readonly ulong GetSelectedObjectId() => selectedObjectId;

    public void SetSelectedObjectId(ulong value)
    {
        selectedObjectId = value;
    }

    private bool statusFirst;

    public readonly bool GetStatusFirst() => statusFirst;

    public void SetStatusFirst(bool value)
    {
        statusFirst = value;
    }

    private bool statusSecond;

    public readonly bool GetStatusSecond() => statusSecond;

    public void SetStatusSecond(bool value)
    {
        statusSecond = value;
    }

    private bool statusThird;

    public readonly bool GetStatusThird() => statusThird;

    public void SetStatusThird(bool value)
    {
        statusThird = value;
    }

    private float followDistance;

    public readonly float GetFollowDistance() => followDistance;

    public void SetFollowDistance(float value)
    {
        followDistance = value;
    }

    private DateTime capturedAt;

    public readonly DateTime GetCapturedAt() => capturedAt;

    public void SetCapturedAt(DateTime value)
    {
        capturedAt = value;
    }

    /// <summary>
    /// Both provider calls are awaited in order: first the entity, then the map info. Each early
    /// exit returns null rather than a partial snapshot.
    /// </summary>
    public static async Task<EntitySnapshot?> CaptureAsync(IDdoGameDataProvider provider, ulong instanceId)
    {
        if (instanceId == 0UL)
        {
            return null;
        }

        var entity = await provider.GetEntityAsync(instanceId);
        if (entity is null)
        {
            return null;
        }

        var location = ((ISimpleEntity)entity).Location;
        // A missing location, a missing position or a landblock of uint.MaxValue all count as
        // having no usable location.
        if (location?.Position is null || location.LandblockRaw == uint.MaxValue)
        {
            return null;
        }

        var mapInfo = await provider.GetMapInfoAsync();
        // When map info is null the area becomes 0.
        var area = (mapInfo != null) ? mapInfo.AreaDid : 0;
        var snapshot = default(EntitySnapshot);
        snapshot.SetInstanceId(instanceId);
        snapshot.SetAreaId(area);
        // Stores a fixed pitch of -15 instead of reading the provider's camera. Process id,
        // selected object, follow target, follow distance and the extra flag keep their default
        // values.
        snapshot.SetCameraPitch(-15f);
        snapshot.SetStatusFirst(Navigation.HasStateFlag(entity));
        snapshot.SetStatusSecond(Navigation.HasActivityFlag(entity));
        snapshot.SetStatusThird(Navigation.IsStatusSixOrMarked(entity));
        snapshot.SetRegion(location.Region);
        snapshot.SetLandblockX(location.LandblockX);
        snapshot.SetLandblockY(location.LandblockY);
        snapshot.SetPosition(location.Position.Value);
        snapshot.SetVelocity(location.Velocity ?? System.Numerics.Vector3.Zero);
        snapshot.SetHeading(location.Heading.GetValueOrDefault());
        // The two timestamps come from separate UtcNow calls, so they can differ by a few ticks.
        snapshot.SetPositionUpdatedAt(DateTime.UtcNow);
        snapshot.SetCapturedAt(DateTime.UtcNow);
        return snapshot;
    }

    /// <summary>
    /// Never returns null. When there is no current character, the result is the default snapshot:
    /// id 0 and a capture time of DateTime.MinValue, which FindLatest always skips.
    /// </summary>
    public static async Task<EntitySnapshot> CaptureCurrentAsync(IDdoGameDataProvider provider)
    {
        var snapshot = default(EntitySnapshot);
        var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        var mapInfo = await provider.GetMapInfoAsync();
        var area = mapInfo != null ? mapInfo.AreaDid : 0;
        // Each stage resets the timestamp before its read and records the elapsed time right
        // after. The map info and character reads are timed before the start mark is taken, so
        // they are not part of Total.
        StateCost.MapInfoDuration.Record(StateCost.ElapsedMs(timestamp));
        timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        var character = await provider.GetCurrentCharacterAsync();
        StateCost.GetCharacterDuration.Record(StateCost.ElapsedMs(timestamp));
        if (character is null)
        {
            return snapshot;
        }

        timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        // start marks the beginning of the Total measurement, which covers the reads from location
        // through selected object.
        var start = timestamp;
        var location = ((ISimpleEntity)character).Location;
        var instanceId = ((ISimpleEntity)character).InstanceId;
        StateCost.LocationDuration.Record(StateCost.ElapsedMs(timestamp));
        snapshot.SetAreaId(area);
        snapshot.SetProcessId(Environment.ProcessId);
        timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        snapshot.SetCameraPitch(provider.CameraPitchDegrees);
        StateCost.CameraDuration.Record(StateCost.ElapsedMs(timestamp));
        timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        snapshot.SetStatusFirst(Navigation.HasStateFlag(character));
        snapshot.SetStatusSecond(Navigation.HasActivityFlag(character));
        snapshot.SetStatusThird(Navigation.IsStatusSixOrMarked(character));
        StateCost.FollowMathDuration.Record(StateCost.ElapsedMs(timestamp));
        timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
        // A null selection is stored as 0, the same value used for "no id".
        snapshot.SetSelectedObjectId(provider.GetSelectedObjectId() ?? 0);
        StateCost.SelectedDuration.Record(StateCost.ElapsedMs(timestamp));
        StateCost.PropertyReadsDuration.Record(StateCost.ElapsedMs(start));
        // The capture time is set even when the position turns out to be missing. Such a snapshot
        // still has instance id 0, so freshness lookups will not return it.
        snapshot.SetCapturedAt(DateTime.UtcNow);
        // Both values are read at capture time; a missing leader or missing settings gives 0.
        snapshot.SetFollowTargetId(LeaderTracker.GetCurrent()?.GetInstanceId() ?? 0UL);
        snapshot.SetFollowDistance(AutoFollow.AAF.Character?.FollowDistance ?? 0f);
        // Only position-related fields depend on this check, and unlike CaptureAsync no landblock
        // check is made. Area, pitch, status flags and selection were already stored above,
        // whatever the outcome here.
        if (location?.Position is not null)
        {
            snapshot.SetInstanceId(instanceId);
            snapshot.SetPositionUpdatedAt(DateTime.UtcNow);
            snapshot.SetRegion(location.Region);
            snapshot.SetLandblockX(location.LandblockX);
            snapshot.SetLandblockY(location.LandblockY);
            snapshot.SetPosition(location.Position.Value);
            snapshot.SetVelocity(location.Velocity ?? System.Numerics.Vector3.Zero);
            snapshot.SetHeading(location.Heading.GetValueOrDefault());
            snapshot.SetPositionUpdatedAt(DateTime.UtcNow);
        }

        return snapshot;
    }
}

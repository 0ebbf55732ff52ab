/*
 * The timed request base of the game data requests (LiveDataRequests.cs) and the state
 * their partial classes keep: each request's refresh interval and last value, the position
 * property's record, and the character, hotbar slot and map info fields their getters return.
 * A timed request hands out its value while it is younger than the interval; otherwise the caller
 * waits for the next frame, where the scheduler refreshes it on the game thread.
 */
using System.Collections.Generic;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;

namespace 죮
{
    internal abstract class 줋<T> : IFrameJob
    {
        private readonly FrameScheduler scheduler;
        private readonly TimeSpan interval;
        private readonly object sync = new();
        private List<TaskCompletionSource<T>> waiting = new();
        private TimeSpan? refreshedAt;

        protected 줋(FrameScheduler manager, TimeSpan interval)
        {
            scheduler = manager;
            this.interval = interval;
        }

        /// <summary>The request's name.</summary>
        public abstract string 줅();

        /// <summary>Reloads the value; runs on the game thread.</summary>
        protected abstract void 줅(in FrameContext ctx);

        /// <summary>The value last loaded.</summary>
        protected abstract T 죗();

        protected Task<T> 죭()
        {
            lock (sync)
            {
                if (refreshedAt.HasValue && scheduler.Clock.줅 - refreshedAt.Value < interval)
                {
                    return Task.FromResult(죗());
                }

                var completion = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
                waiting.Add(completion);
                return completion.Task;
            }
        }

        bool IFrameJob.죮(in FrameContext ctx)
        {
            List<TaskCompletionSource<T>> callers;
            lock (sync)
            {
                if (waiting.Count == 0)
                {
                    return false;
                }

                callers = waiting;
                waiting = new();
            }

            try
            {
                줅(in ctx);
                T value = 죗();
                lock (sync)
                {
                    refreshedAt = ctx.Elapsed;
                }

                callers.ForEach(caller => caller.TrySetResult(value));
            }
            catch (Exception ex)
            {
                callers.ForEach(caller => caller.TrySetException(ex));
            }

            return true;
        }
    }

    internal sealed partial class CharacterBuildsRequest
    {
        private static readonly TimeSpan cnz;
        private IReadOnlyList<ICharacter> coa;
    }

    internal sealed partial class EntityIdsRequest
    {
        private static readonly TimeSpan coc;
    }

    internal sealed partial class EntityRosterRequest
    {
        private static readonly TimeSpan cod;
    }

    internal sealed partial class EntitySimpleRosterRequest
    {
        private static readonly TimeSpan coe;
    }

    internal sealed partial class MapInfoRequest
    {
        private static readonly TimeSpan cok;
        private IMapInfo col;
    }

    internal sealed partial class ServerPropertiesRequest
    {
        private static readonly TimeSpan com;
        private IPropertyCollection con;
    }

    internal sealed partial class SocialEntitiesRequest
    {
        private static readonly TimeSpan coo;
    }

    internal sealed partial class SubscriptionPropertiesRequest
    {
        private static readonly TimeSpan cop;
        private IPropertyCollection coq;
    }
}

namespace 줐
{
    /// <summary>A property whose value is copied out of the client's memory by its node.</summary>
    internal interface 중
    {
    }

    internal partial class PositionProperty
    {
        private global::죛.죱 crk;
        private uint crl;
    }
}

namespace 죛
{
    internal partial class Character
    {
        private ulong cxq;
        private uint cxr;
        private string cxs;
        private IPropertyCollection cxt;
    }

    /// <summary>A hotbar slot as the client holds it, in the order HotbarSlot copies its fields.</summary>
    internal struct 줘
    {
        public uint 줅;
        public ulong dif;
        public uint 죗;
        public uint 죮;
        public ushort dig;
        public ushort dih;
    }

    internal partial class HotbarSlot
    {
        private uint dbw;
        private ulong dbx;
        private uint dby;
        private uint dbz;
        private ushort dca;
        private ushort dcb;
        private uint dcc;
        private uint dcd;
    }

    /// <summary>
    /// The interface's members in its order are the class's fields in theirs (Cell aside): the
    /// same types in the same sequence.
    /// </summary>
    internal partial class MapInfo
    {
        int IMapInfo.PlayerMapOffsetPixelsX => MapX;
        int IMapInfo.PlayerMapOffsetPixelsY => MapY;
        uint IMapInfo.MapLandblockOffsetX => MapId;
        uint IMapInfo.MapLandblockOffsetY => AreaId;
        int IMapInfo.MapPixelOffsetX => OffsetX;
        int IMapInfo.MapPixelOffsetY => OffsetY;
        byte IMapInfo.PlayerLandblockX => BlockX;
        byte IMapInfo.PlayerLandblockY => BlockY;
        uint IMapInfo.MapImageId => InstanceId;
        uint IMapInfo.AreaDid => LayerId;
        uint? IMapInfo.CurrentQuestDid => ParentMapId;
        uint? IMapInfo.CurrentChapterDid => ParentAreaId;

        private readonly nint dch;
        private int dci;
        private int dcj;
        private uint dck;
        private uint dcl;
        private ushort dcm;
        private int dcn;
        private int dco;
        private float dcp;
        private byte dcq;
        private byte dcr;
        private byte dcs;
        private bool dct;
        private System.Numerics.Vector3 dcu;
        private System.Numerics.Quaternion dcv;
        private uint dcw;
        private uint dcx;
        private uint? dcy;
        private uint? dcz;
        private float dda;
    }
}

namespace 죭
{
    /// <summary>
    /// The client's map record that MapInfo copies whole, with the fields MapInfo.Refresh reads.
    /// Their order in the client's memory is held by no file; this is the order Refresh reads them.
    /// </summary>
    internal struct 좷
    {
        public uint dpf;
        public uint dpg;
        public int dph;
        public int 죛;
        public float dpi;
        public uint dpj;
        public byte dpk;
        public byte dpl;
        public ushort dpm;
        public int dpd;
        public int dpe;
        public System.Numerics.Vector3 dpn;
        public System.Numerics.Quaternion dpr;
        public float dqq;
        public uint dpt;
        public uint dpu;
        public uint 죀;
        public uint 좙;
    }
}

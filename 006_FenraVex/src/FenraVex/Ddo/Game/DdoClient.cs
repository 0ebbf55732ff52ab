/*
 * The game client as the Ddo layer sees it: the current character, the selection, the queue of
 * player actions the native bridge drains with GetCommand, and the client's memory. The memory is
 * read through IDdoClientMemory, which the game side hands in: in the client, NativeProvider over
 * its own pointer readers; here, the game-client stand-in with its world and memory files. The
 * game data provider (NativeProvider) reads the client through the same interface. Without memory
 * every read is empty and the character id is 0, so the providers refuse and the queue hands
 * nothing out.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using FenraVex.Ddo.Native;
using FenraVex.Ddo.Services;
using log4net;

namespace FenraVex.Ddo.Game
{
    /// <summary>The client memory reads the Ddo layer makes; the game client side implements it.</summary>
    internal interface IDdoClientMemory
    {
        ulong ReadCurrentCharacterId();

        ulong ReadSelectedObjectId();

        /// <summary>Address of a client symbol, or 0 when the client has none under that id.</summary>
        nint ResolveSymbol(uint symbol);

        IReadOnlyList<NativeEntity> ReadEntityHeaders();

        NativeParty ReadParty();

        NativeSocial ReadSocial();

        ILocation ReadLocation();

        /// <summary>The open trade as both windows show it, or null when none can be read.</summary>
        TradeSnapshot ReadTrade(ulong characterId, ulong partnerId);

        /// <summary>The inventory slot that holds the item for its owner, or 0.</summary>
        uint FindItemSlot(ulong owner, ulong item);

        /// <summary>The object with the id as the client holds it now (read again), or null when it holds none.</summary>
        IEntity ReadEntity(ulong id);

        /// <summary>The object as it was last read, without reading the client again; null when none was read.</summary>
        IEntity FindEntity(ulong id);

        /// <summary>Reads every object the client holds; with full set each also has its properties read once.</summary>
        void RefreshEntities(bool full);

        /// <summary>The objects the last RefreshEntities found.</summary>
        IReadOnlyList<IEntity> Entities { get; }

        IMapInfo ReadMapInfo();

        /// <summary>The server's name; null when it cannot be read.</summary>
        string ReadServerName();

        double ReadServerTimestamp();

        /// <summary>The properties of the place the character is in (the client's volume properties); null when none can be read.</summary>
        CalroZo.Sdk.Properties.IPropertyCollection ReadServerProperties();

        /// <summary>The subscription key of the logged-in session; null when it cannot be read.</summary>
        string ReadSubscriptionKey();

        CameraView ReadCameraView();

        /// <summary>The UI window with the element id as the client keeps it, or null when it has none.</summary>
        global::죭.좙? ReadUiWindow(uint elementId);

        /// <summary>The character's movement flags (run, walk, turn, strafe) as the client keeps them.</summary>
        MovementFlags ReadMovement();

        void WriteMovement(MovementFlags flags);

        /// <summary>Turns the character: writes its rotation where the client keeps it, which the location then reads.</summary>
        void WriteHeading(System.Numerics.Quaternion heading);
    }

    /// <summary>The client's movement flags, one bit a direction.</summary>
    [Flags]
    internal enum MovementFlags
    {
        None = 0,
        RunForward = 1,
        WalkForward = 2,
        RunBackward = 4,
        WalkBackward = 8,
        TurnRight = 16,
        TurnLeft = 32,
        StrafeRight = 64,
        StrafeLeft = 128,
    }

    internal static class DdoClient
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        // Shared with the in-client game data provider (NativeProvider), which queues and drains the same actions.
        internal static readonly object QueueLock = new object();
        internal static readonly Queue<IpcNativeActionStruct> Actions = new Queue<IpcNativeActionStruct>();
        private static ulong _lastSelectedObjectId;

        /// <summary>Set by the game client side once the client's memory can be read.</summary>
        public static IDdoClientMemory Memory { get; set; }

        public static ulong CurrentCharacterId => Memory?.ReadCurrentCharacterId() ?? 0ul;

        public static ulong SelectedObjectId => _lastSelectedObjectId;

        /// <summary>Raised with the new id when the client's selection changes, including to 0.</summary>
        public static event Action<ulong> SelectionChanged;

        public static int QueuedCount
        {
            get
            {
                lock (QueueLock)
                    return Actions.Count;
            }
        }

        public static void Send(IpcNativeActionStruct action, string label)
        {
            lock (QueueLock)
            {
                Actions.Enqueue(action);
                Log.Debug($"{label} enqueued: depth={Actions.Count}");
            }
        }

        /// <summary>
        /// One queued action copied to unmanaged memory for the native bridge, which hands the
        /// address back through <see cref="Release"/>. 0 when the queue is empty, and while no
        /// character is logged in, so actions wait for one.
        /// </summary>
        public static ulong Dequeue()
        {
            if (CurrentCharacterId == 0ul)
                return 0ul;

            IpcNativeActionStruct action;
            lock (QueueLock)
            {
                if (!Actions.TryDequeue(out action))
                    return 0ul;
            }

            nint pointer = Marshal.AllocHGlobal(Marshal.SizeOf<IpcNativeActionStruct>());
            Marshal.StructureToPtr(action, pointer, false);
            return (ulong)pointer;
        }

        public static void Release(ulong pointer)
        {
            if (pointer != 0ul)
                Marshal.FreeHGlobal((nint)pointer);
        }

        public static void RefreshSelectedObject()
        {
            ulong selected = Memory?.ReadSelectedObjectId() ?? 0ul;
            if (selected == _lastSelectedObjectId)
                return;

            _lastSelectedObjectId = selected;
            SelectionChanged?.Invoke(selected);
        }
    }

    internal static class DdoSymbols
    {
        public static nint Resolve(uint symbol)
        {
            return DdoClient.Memory?.ResolveSymbol(symbol) ?? IntPtr.Zero;
        }
    }

    /// <summary>The party as last read from the client, and its member list.</summary>
    internal static class PartyData
    {
        private static List<NativePartyMember> _members = new List<NativePartyMember>();

        public static ulong LastRefreshFrame { get; private set; }

        public static List<NativePartyMember> GetMembers()
        {
            return _members;
        }

        public static void Refresh(ulong frame)
        {
            NativeParty party = DdoClient.Memory?.ReadParty();
            LastRefreshFrame = frame;
            _members = party?.Members ?? new List<NativePartyMember>();
            DdoState.Party.Set(party?.Type ?? PartyType.None, party?.IsLeader ?? false, party?.MaxSize ?? 0);
        }
    }

    /// <summary>Entity headers (id, owner, properties) as last read from the client, looked up by id.</summary>
    internal static class EntityHeaders
    {
        private static Dictionary<ulong, NativeEntity> _byId = new Dictionary<ulong, NativeEntity>();

        public static NativeEntity Find(ulong id)
        {
            return _byId.TryGetValue(id, out NativeEntity entity) ? entity : null;
        }

        public static void UpdateHeaders()
        {
            var byId = new Dictionary<ulong, NativeEntity>();
            foreach (NativeEntity entity in DdoClient.Memory?.ReadEntityHeaders() ?? Array.Empty<NativeEntity>())
            {
                if (entity != null && entity.Id != 0)
                    byId[entity.Id] = entity;
            }

            _byId = byId;
        }
    }

    internal static class TradeReader
    {
        public static uint FindItemSlot(ulong owner, ulong item)
        {
            return DdoClient.Memory?.FindItemSlot(owner, item) ?? 0u;
        }

        /// <summary>The trade with the partner; with partner 0, whichever trade the client has open.</summary>
        public static TradeSnapshot Read(ulong characterId, ulong partnerId)
        {
            if (characterId == 0)
                return null;

            return DdoClient.Memory?.ReadTrade(characterId, partnerId);
        }
    }

    /// <summary>The character's location, read again on every world change.</summary>
    internal static class WorldChange
    {
        public static ILocation Current { get; private set; }

        public static void RefreshLocation()
        {
            Current = DdoClient.Memory?.ReadLocation();
        }
    }

    /// <summary>
    /// The logged-in character. When it changes (log out, character switch) the trade of the old
    /// character is over.
    /// </summary>
    internal static class SessionState
    {
        public static ulong CharacterId { get; private set; }

        public static void Refresh()
        {
            ulong characterId = DdoClient.CurrentCharacterId;
            if (characterId == CharacterId)
                return;

            CharacterId = characterId;
            DdoState.Trade.End();
        }
    }
}

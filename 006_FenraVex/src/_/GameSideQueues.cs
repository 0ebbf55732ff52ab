/*
 * The game side's queues besides the actions: examine requests (GetExamineRequest) and hotbar
 * writes (GetHotbarRequest), each handed out one at a time in unmanaged memory that the bridge gives
 * back through ReleasePointer; the movement flags and the held attack as the client keeps them; and
 * the host's hooks: the input listeners and the game-message hook that takes the messages the bridge
 * delivers to the message dispatcher.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using FenraVex.Ddo.Game;
using FenraVex.Messaging;
using FenraVex.Shortcuts;

namespace 죛
{
    /// <summary>A hotbar slot write: flat slot index (bar * 10 + slot), shortcut type, reference did, item, weapon set, metamagics on and off.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 죬
    {
        public uint dii;
        public uint 죗;
        public uint 죮;
        public ulong dij;
        public uint 죛;
        public ushort dik;
        public ushort dil;
    }
}

namespace 줅
{
    /// <summary>Examine requests, one object id each.</summary>
    internal static class ExamineRequests
    {
        private static readonly object sync = new();
        private static readonly Queue<ulong> requests = new();

        /// <summary>Queues an examination of the object; returns its place in the queue (1 = next).</summary>
        public static int 줅(ulong objectId)
        {
            lock (sync)
            {
                requests.Enqueue(objectId);
                return requests.Count;
            }
        }

        /// <summary>The next request as the bridge takes it (the object id, 8 bytes), or 0 when none waits.</summary>
        public static ulong 줅()
        {
            ulong objectId;
            lock (sync)
            {
                if (!requests.TryDequeue(out objectId))
                    return 0ul;
            }
            nint pointer = Marshal.AllocHGlobal(sizeof(ulong));
            Marshal.WriteInt64(pointer, (long)objectId);
            return (ulong)pointer;
        }
    }

    /// <summary>Hotbar slot writes, in the order they were asked.</summary>
    internal static class HotbarSlotWrites
    {
        private static readonly object sync = new();
        private static readonly Queue<global::죛.죬> writes = new();

        public static bool 줅(global::죛.죬 write)
        {
            lock (sync)
                writes.Enqueue(write);
            return true;
        }

        /// <summary>The next write as the bridge takes it, or 0 when none waits.</summary>
        public static unsafe ulong 죮()
        {
            global::죛.죬 write;
            lock (sync)
            {
                if (!writes.TryDequeue(out write))
                    return 0ul;
            }
            nint pointer = Marshal.AllocHGlobal(sizeof(global::죛.죬));
            Marshal.StructureToPtr(write, pointer, false);
            return (ulong)pointer;
        }
    }

    /// <summary>Whether the character is attacking repeatedly; no file holds where the client keeps it, so it reads false.</summary>
    internal static class RepeatAttack
    {
        public static bool 죗() => false;
    }

    /// <summary>The character's movement flags, read and written in the client's memory one direction at a time.</summary>
    internal static class MovementControl
    {
        private static bool Get(MovementFlags flag) => ((DdoClient.Memory?.ReadMovement() ?? MovementFlags.None) & flag) != 0;

        private static void Set(MovementFlags flag, bool on)
        {
            IDdoClientMemory memory = DdoClient.Memory;
            if (memory == null)
                return;
            MovementFlags flags = memory.ReadMovement();
            memory.WriteMovement(on ? flags | flag : flags & ~flag);
        }

        public static bool 죁() => Get(MovementFlags.RunForward);
        public static void 죁(bool on) => Set(MovementFlags.RunForward, on);
        public static bool 죭() => Get(MovementFlags.WalkForward);
        public static void 죭(bool on) => Set(MovementFlags.WalkForward, on);
        public static bool 좷() => Get(MovementFlags.RunBackward);
        public static void 좷(bool on) => Set(MovementFlags.RunBackward, on);
        public static bool 줐() => Get(MovementFlags.WalkBackward);
        public static void 줐(bool on) => Set(MovementFlags.WalkBackward, on);
        public static bool 죗() => Get(MovementFlags.TurnRight);
        public static void 죗(bool on) => Set(MovementFlags.TurnRight, on);
        public static bool 줅() => Get(MovementFlags.TurnLeft);
        public static void 줅(bool on) => Set(MovementFlags.TurnLeft, on);
        public static bool 죛() => Get(MovementFlags.StrafeRight);
        public static void 죛(bool on) => Set(MovementFlags.StrafeRight, on);
        public static bool 죮() => Get(MovementFlags.StrafeLeft);
        public static void 죮(bool on) => Set(MovementFlags.StrafeLeft, on);
    }

    /// <summary>
    /// The host's hooks into the client: the input listeners its mouse path calls (the hotbar
    /// handler), and the game-message hook. A message is dispatched as it arrives, or, when
    /// deferred, on the next frame.
    /// </summary>
    internal static class 죯
    {
        private static readonly ConcurrentQueue<byte[]> deferred = new();

        /// <summary>Installs the hooks.</summary>
        public static void 줅()
        {
            죓.Clear();
            죓.Add(new HotbarInputHandler());
        }

        /// <summary>Removes the hooks.</summary>
        public static void 죗() => 죓.Clear();

        /// <summary>Once a frame: the deferred messages go to the dispatcher.</summary>
        public static void 죮()
        {
            while (deferred.TryDequeue(out byte[] message))
                GameMessageDispatcher.Shared.Deliver(message);
        }

        /// <summary>A game message (opcode 189) from the bridge, local or remote: its bytes go to the message dispatcher.</summary>
        public static unsafe void 줅(global::죛.좰* message, bool local, bool defer)
        {
            if (message == null || message->data == null)
                return;
            byte[] bytes = new ReadOnlySpan<byte>(message->data, (int)message->length).ToArray();
            if (defer)
                deferred.Enqueue(bytes);
            else
                GameMessageDispatcher.Shared.Deliver(bytes);
        }
    }
}

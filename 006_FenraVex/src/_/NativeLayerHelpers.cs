/*
 * Small pieces of the native layer that the party member record, the UI window reads and the
 * player-location share use: the party member's vitals record and the UI window record as the
 * client keeps them, the client's string reader, and a typed view of a named shared-memory block.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;

namespace 죭
{
    /// <summary>A party member's record: hit points with their maximum, the member's entity id (the party tracker PartyMemberStore.cs reads it), spell and ki points with their maximums, and the leader rank (0 = leader).</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct PartyMemberRecord
    {
        public int drc;
        public int drd;
        public ulong dre;
        public int 죮;
        public int 죛;
        public int 죭;
        public int 죁;
        public int 줐;
    }

    /// <summary>A UI window record: its element id, its state flags (bit 2 = open), its rectangle and its property table.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 좙
    {
        public uint dsu;
        public uint dsw;
        public CalroZo.Sdk.Windows.RECT dsy;
        public global::죛.HashTableHeader 죮;
    }
}

namespace 줅
{
    /// <summary>Reads the client's strings.</summary>
    internal static class 죗
    {
        /// <summary>The NUL-terminated UTF-16 string at the pointer; empty for a null pointer.</summary>
        public static string fv(nint pointer)
        {
            return pointer == IntPtr.Zero ? string.Empty : Marshal.PtrToStringUni(pointer) ?? string.Empty;
        }
    }
}

namespace 죛
{
    /// <summary>A named shared-memory block of fixed size, addressed as records of T.</summary>
    internal sealed unsafe class SharedMemoryBlock<T> : IDisposable where T : unmanaged
    {
        private readonly MemoryMappedFile _file;
        private readonly MemoryMappedViewAccessor _view;
        private readonly byte* _base;

        public SharedMemoryBlock(string name, long capacity, MemoryMappedFileAccess access)
        {
            _file = MemoryMappedFile.CreateOrOpen(name, capacity, access);
            _view = _file.CreateViewAccessor(0, capacity, access);
            byte* pointer = null;
            _view.SafeMemoryMappedViewHandle.AcquirePointer(ref pointer);
            _base = pointer + _view.PointerOffset;
        }

        /// <summary>The record at index, records of size bytes starting offset bytes into the block.</summary>
        public TRecord* 줅<TRecord>(long offset, uint index, int size) where TRecord : unmanaged
        {
            return (TRecord*)(_base + offset + (long)index * size);
        }

        public void Dispose()
        {
            _view.SafeMemoryMappedViewHandle.ReleasePointer();
            _view.Dispose();
            _file.Dispose();
        }
    }
}

namespace 죛
{
    /// <summary>
    /// A Daily Dice request block the game answers in place: the "DICE" tag, the status the game
    /// sets (0 while unanswered, 1 when done), the silver and gold table ids, the rolled table and
    /// its result, the roll status, both tables' costs, and the use, used-today and can-afford flags.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 줆
    {
        public uint 줅;
        public uint 죗;
        public uint 죮;
        public uint 죛;
        public uint 죭;
        public int 죁;
        public int dhi;
        public int dhj;
        public int dhk;
        public int dhl;
        public int dhm;
        public int dhn;
        public int dho;
    }
}

/*
 * Reading native memory blocks: a block's address and size, the array header the client uses, a
 * guard that asks the OS whether a range is readable, and the monitor base that keeps a managed
 * copy of a block up to date.
 */
using System;
using System.Runtime.InteropServices;
using FenraVex.Ddo.Interop;

namespace FenraVex.Ddo.Interop
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct MemoryBlockInfo
    {
        public nint Address;
        public long Size;
    }

    /// <summary>Counts the reads made through it; a read is allowed only inside the block and on readable memory.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct MemoryReader
    {
        public long Reads;
        public long Refused;

        public unsafe bool TryResolve(MemoryBlockInfo* block, long offset, int size, out nint address)
        {
            address = IntPtr.Zero;
            if (block == null || block->Address == IntPtr.Zero || offset < 0 || size < 0 || offset + size > block->Size
                || !MemoryGuard.IsReadable(block->Address + (nint)offset, size))
            {
                Refused++;
                return false;
            }

            Reads++;
            address = block->Address + (nint)offset;
            return true;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct NativeArrayHeader
    {
        public byte* Data;
        public int Count;
        public int Capacity;
    }

    internal static class MemoryGuard
    {
        private const uint MemCommit = 0x1000;
        private const uint PageNoAccess = 0x01;
        private const uint PageGuard = 0x100;

        [StructLayout(LayoutKind.Sequential)]
        private struct MemoryBasicInformation
        {
            public nint BaseAddress;
            public nint AllocationBase;
            public uint AllocationProtect;
            public nint RegionSize;
            public uint State;
            public uint Protect;
            public uint Type;
        }

        [DllImport("kernel32.dll")]
        private static extern nint VirtualQuery(nint address, out MemoryBasicInformation buffer, nint length);

        /// <summary>
        /// On Windows the whole range must lie in committed pages that are neither no-access nor
        /// guard pages. Elsewhere only this process's own allocations are read, and a non-null
        /// address is taken as readable.
        /// </summary>
        public static bool IsReadable(nint address, long size)
        {
            if (address == IntPtr.Zero || size < 0)
                return false;
            if (!OperatingSystem.IsWindows())
                return true;

            nint current = address;
            nint end = address + (nint)size;
            do
            {
                if (VirtualQuery(current, out MemoryBasicInformation info, Marshal.SizeOf<MemoryBasicInformation>()) == 0)
                    return false;
                if (info.State != MemCommit || (info.Protect & (PageNoAccess | PageGuard)) != 0)
                    return false;
                current = info.BaseAddress + info.RegionSize;
            }
            while (current < end);

            return true;
        }
    }
}

namespace FenraVex.Ddo.Sync
{
    /// <summary>Keeps <see cref="Value"/> in step with one native block; Update does the copying.</summary>
    internal abstract unsafe class DdoMemoryMonitor<T> where T : new()
    {
        private readonly MemoryBlockInfo* _block;
        private readonly MemoryReader* _reader;

        protected DdoMemoryMonitor(MemoryBlockInfo* block, MemoryReader* reader)
        {
            _block = block;
            _reader = reader;
        }

        public T Value { get; } = new T();

        public void Refresh() => Update();

        protected bool TryRead(long offset, int size, out nint address)
        {
            address = IntPtr.Zero;
            return _reader != null && _reader->TryResolve(_block, offset, size, out address);
        }

        protected abstract void Update();
    }
}

/*
 * Reads of the client's memory that first ask MemoryGuard whether the range is readable, so a stale
 * pointer gives a failed read instead of a fault. 줅.좿 is the same helper under its short name.
 */
using System;
using System.Runtime.CompilerServices;
using FenraVex.Ddo.Interop;

namespace FenraVex.Network.Memory
{
    internal static class MemoryProbe
    {
        public static bool IsReadable(nint address, long size) => MemoryGuard.IsReadable(address, size);
    }

    internal static unsafe class SafeMemory
    {
        public static bool TryRead<T>(void* address, out T value) where T : unmanaged
        {
            value = default;
            if (!MemoryProbe.IsReadable((nint)address, sizeof(T)))
                return false;
            value = Unsafe.ReadUnaligned<T>(address);
            return true;
        }

        public static bool TryCopy(void* source, void* destination, int size)
        {
            if (size < 0 || !MemoryProbe.IsReadable((nint)source, size))
                return false;
            Buffer.MemoryCopy(source, destination, size, size);
            return true;
        }

        public static bool TryCopy(void* source, byte[] destination, int size)
        {
            if (size > destination.Length)
                return false;
            fixed (byte* target = destination)
                return TryCopy(source, target, size);
        }
    }
}

namespace 줅
{
    internal static unsafe class 좿
    {
        public static bool 줅<T>(void* address, out T value) where T : unmanaged => FenraVex.Network.Memory.SafeMemory.TryRead(address, out value);

        public static bool 줅(void* source, void* destination, int size) => FenraVex.Network.Memory.SafeMemory.TryCopy(source, destination, size);

        public static bool 줅(void* source, byte[] destination, int size) => FenraVex.Network.Memory.SafeMemory.TryCopy(source, destination, size);
    }
}

/*
 * Extension helpers on a process handle. One writes a struct's marshaled bytes to an address in
 * that process; the other tests the four bytes just before an address for a marker.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace QuavadorDungeoneeringHelper;

internal static unsafe class ProcessMemory {
    [DllImport("kernel32.dll", EntryPoint = "WriteProcessMemory", SetLastError = true)]
    private static extern bool WriteProcessMemory(nint process, nuint address, byte[] buffer, int size, ref int written);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public static extern void StoreReference(nint address, object value, bool flag);

    /// <summary>
    /// Fails for a zero handle or a zero address. Success also requires that the full marshaled
    /// size was written.
    /// </summary>
    public static bool TryWrite<T>(this nint process, nuint address, T value) where T : struct {
        if (process == nint.Zero || address == nuint.Zero) {
            return false;
        }
        int size = Marshal.SizeOf<T>(default(T));
        byte[] bytes = ToBytes(value);
        int written = 0;
        return WriteProcessMemory(process, address, bytes, size, ref written) && written == size;
    }

    /// <summary>
    /// Copies through an unmanaged buffer, so the bytes follow the marshaled layout of T, not its
    /// managed layout.
    /// </summary>
    private static byte[] ToBytes<T>(T value) where T : struct {
        int size = Marshal.SizeOf<T>(default(T));
        byte[] bytes = new byte[size];
        nint buffer = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(value, buffer, false);
        Marshal.Copy(buffer, bytes, 0, size);
        Marshal.FreeHGlobal(buffer);
        return bytes;
    }

    public static bool HasMarker(this nint process, nuint address) {
        if (address == nuint.Zero) {
            return false;
        }
        // Reads the 32-bit word just before address once 죑.죗 accepts that four-byte range. The top
        // byte must be 187 and the low byte 1, so any value of the form 0xBBxxxx01 matches.
        nuint header = address - 4;
        if (!죑.죗((nint)header, 4L)) {
            return false;
        }
        uint value = *(uint*)header;
        return (byte)(value >> 24) == 187 && (byte)value == 1;
    }
}

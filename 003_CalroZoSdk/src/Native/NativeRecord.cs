/*
 * Read-only view of a native record that places an address, a kind code, a data pointer, a length
 * and flags at fixed byte offsets.
 */
using System.Runtime.InteropServices;

namespace CalroZo.Sdk.Native
{

    [StructLayout(LayoutKind.Explicit, Size = 20)]
    internal struct NativeRecord
    {
        [FieldOffset(0)] public readonly nuint Address;
        [FieldOffset(8)] public readonly uint Kind;
        [FieldOffset(16)] public readonly nuint Data;
        [FieldOffset(24)] public readonly uint Length;
        [FieldOffset(28)] public readonly uint Flags;
    }

}

/*
 * Fixed 32-byte mouse hook layout in which RawLong shares offset 0 with pt, so the first eight
 * bytes can be read or copied as one long.
 */
using System.Runtime.InteropServices;

namespace CalroZo.Sdk.Windows
{

    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct MSLLHOOKSTRUCT_INPROC
    {
        [FieldOffset(0)] public long RawLong;

        [FieldOffset(0)] public POINT_SHORT pt;
        [FieldOffset(8)] public int mouseData;
        [FieldOffset(12)] public int flags;
        [FieldOffset(16)] public int time;
        [FieldOffset(24)] public nuint dwExtraInfo;
    }

}

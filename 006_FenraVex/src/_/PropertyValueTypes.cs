/*
 * The contracts the data-property classes share: the client's 8-byte property value slot (a byte,
 * a 32-bit or a 64-bit value at its start), the color it holds as four floats, the marker
 * interfaces the property classes carry, the update a live handler hands a new value to, and the
 * base of the property factories.
 */
using System.Runtime.InteropServices;

namespace 죭
{
    /// <summary>A property value slot: the byte, the 32-bit, the 64-bit and the pointer view of the same value.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    internal struct 죞
    {
        [FieldOffset(0)] public byte dtf;
        [FieldOffset(0)] public int dtg;
        [FieldOffset(0)] public long dth;
        [FieldOffset(0)] public nint 줅;
    }
}

namespace 죛
{
    /// <summary>A color as the client keeps it: red, green, blue and alpha floats.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 죔
    {
        public float 줅;
        public float 죗;
        public float 죮;
        public float 죛;
    }
}

namespace 죮
{
    /// <summary>A property built by the data-property layer.</summary>
    internal interface 중 { }

    /// <summary>A property whose value a live handler refreshes from a value slot.</summary>
    internal interface 죫
    {
        void 줅(global::죭.죞 value);
    }

    /// <summary>A 64-bit data property.</summary>
    internal interface 좰 { }

    /// <summary>Base of the factories that read a data property from a stream.</summary>
    internal abstract class 줒 { }
}

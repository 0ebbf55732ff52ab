/*
 * The client's property records as the live property handlers read them: the property descriptor
 * (id and type), the array a property of type Array points to (laid out as NativeArrayHeader), its
 * entries (descriptor pointer, then the 8-byte value slot the handlers read at entry + 8), and the
 * string-info node with its hash entries (the child's value slot 16 bytes into the entry). Only the
 * fields the handlers use are declared.
 */
global using NativePropertyContainer = global::죭.죵;

using System.Runtime.InteropServices;
using CalroZo.Sdk.Ddo;

namespace 죭
{
    /// <summary>A property descriptor: the property id and the type the factory switches on.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 죵
    {
        public uint drf;
        public DdoPropertyTypes drg;
    }
}

namespace 죛
{
    /// <summary>An array of property entries, laid out like FenraVex.Ddo.Interop.NativeArrayHeader.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct 좶
    {
        public 줔* 줅;
        public int dgy;
        public int dgz;
    }

    /// <summary>One array entry: the descriptor, then the value slot 8 bytes in.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct 줔
    {
        public global::죭.죵* 줅;
        public global::죭.죞 죗;
    }

    /// <summary>
    /// A string-info node: the variable's value, its var type, the table and key ids, the hash table
    /// of placeholder children and the UTF-16 text (its length, in characters, as an int just
    /// before it).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 좱
    {
        public long dme;
        public uint 줅;
        public uint dmh;
        public uint dmg;
        public HashTableHeader dmi;
        public nint dmj;
    }

    /// <summary>A hash entry of a string-info node: the next entry of the chain and the placeholder id.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 좳
    {
        public nint dli;
        public int 줅;
    }
}

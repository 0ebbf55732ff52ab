/*
 * The 24-byte header of a client hash table (property blocks, object tables): the bucket array,
 * a second pointer, the bucket count and the entry count.
 */
using System.Runtime.InteropServices;

namespace 죛;

[StructLayout(LayoutKind.Explicit, Size = 24)]
internal struct HashTableHeader
{
    [FieldOffset(0)] public nint dhv;
    [FieldOffset(8)] public nint dhw;
    [FieldOffset(16)] public uint dhx;
    [FieldOffset(20)] public uint dhy;
}

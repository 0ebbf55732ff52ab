/*
 * Declares LinkedHeader, the 32-byte node that DivisionEntry.Link points to: an ObjectHeader at 0,
 * a pointer-sized value at 16, then Id and a 16-bit Kind.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CalroZo.Sdk.Native;
using FenraVex.Sdk.Memory;
namespace CalroZo.Sdk.Native;

[StructLayout(LayoutKind.Explicit, Size = 32)]
internal struct LinkedHeader
{
  [FieldOffset(0)]  public ObjectHeader Header;          // 0x00
  [FieldOffset(16)]  public nint Ptr;                    // 0x10
  [FieldOffset(24)]  public uint Id;                     // 0x18
  [FieldOffset(28)]  public ushort Kind;                 // 0x1c
}

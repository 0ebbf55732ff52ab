/*
 * Declares layouts for positions and names, map points, per-character values, division entries,
 * quest markers and unit records. MaxPoint reaches a LinkedHeader in three hops: the UDivisionRef
 * pointer, then a DivisionEntry held inline, then that entry's Link pointer. UnitRecordEx repeats
 * UnitRecord's fields at the same offsets (0, 40, 44 and 64), so those fields read the same
 * through either struct.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using FenraVex.Ddo;
using CalroZo.Sdk.Native;
using CalroZo.Sdk.Native.Objects;
using CalroZo.Sdk.Windows;
namespace CalroZo.Sdk.Native
{
    [StructLayout(LayoutKind.Explicit, Size = 512)]
    internal readonly struct AwakeInfo
    {
      [FieldOffset(68)]
      public readonly float X;
      [FieldOffset(72)]
      public readonly float Y;
      [FieldOffset(76)]
      public readonly float Z;
      [FieldOffset(272)]
      public readonly WndK AwakeName;
      /// <summary>
      /// Va shares offset 272 with AwakeName, so it exposes AwakeName's first 8 bytes as a raw
      /// value.
      /// </summary>
      [FieldOffset(272)]
      public readonly nuint Va;
      [FieldOffset(280)]
      public readonly nuint Vb;
      [FieldOffset(288)]
      public readonly uint AwakeLevel;
      [FieldOffset(292)]
      public readonly uint OffsetA;
      [FieldOffset(296)]
      public readonly uint OffsetB;
    }

    [StructLayout(LayoutKind.Explicit, Size = 64)]
    internal unsafe struct MaxPoint
    {
      [FieldOffset(0)]
      public UnitBase UnitBase;
      /// <summary>
      /// X and Y are unsigned 16-bit values, so each ranges from 0 to 65535 and cannot be negative.
      /// </summary>
      [FieldOffset(40)]
      public ushort X;
      [FieldOffset(42)]
      public ushort Y;
      [FieldOffset(48)]
      public UDivisionPtr* UDivisionRef;
    }

    [StructLayout(LayoutKind.Explicit, Size = 80)]
    internal struct Char3Data
    {
      [FieldOffset(8)]
      public ushort Id;

      [FieldOffset(12)]
      public int Flags;

      /// <summary>
      /// Value, SPEED and LongValue reinterpret the same bits at offset 16. If the first four bytes
      /// hold the float 1.0, SPEED reads 1.0 while Value reads 1065353216 (0x3F800000). LongValue
      /// also takes in bytes 20–23, which no other field names.
      /// </summary>
      [FieldOffset(16)]
      public int Value;

      [FieldOffset(16)]
      public float SPEED;


      [FieldOffset(16)]
      public long LongValue;

      [FieldOffset(24)]
      public uint Param1;

      [FieldOffset(28)]
      public uint Param2;

      [FieldOffset(48)]
      public readonly WndK Name;

      [FieldOffset(72)]
      public readonly unsafe byte* Data;
    }

    /// <summary>
    /// The DivisionEntry is stored inline at 32, filling bytes 32–47 of the 80.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 80)]
    internal struct UDivisionPtr
    {
      [FieldOffset(32)]
      public DivisionEntry Entry;
    }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal unsafe struct DivisionEntry
    {
      [FieldOffset(0)]
      public uint Id;
      [FieldOffset(4)]
      public uint Kind;
      /// <summary>
      /// Pointer to the LinkedHeader that ends the chain started at MaxPoint.UDivisionRef.
      /// </summary>
      [FieldOffset(8)]
      public LinkedHeader* Link;
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    internal unsafe struct LoadedQuestMarker
    {
      [FieldOffset(0)]
      public readonly uint Id;
      [FieldOffset(16)]
      public readonly KindAssort* KindAssortPtr;
    }

    internal static class PartyCopyItemArray
    {
      public const int Length = 128;
    }

    [StructLayout(LayoutKind.Explicit, Size = 128)]
    internal struct ObjectSlot
    {
      [FieldOffset(112)]
      public ulong Link;
    }

    [StructLayout(LayoutKind.Explicit, Size = 72)]
    internal struct UnitRecord
    {
      [FieldOffset(0)]
      public UnitBase Unit;
      [FieldOffset(40)]
      public uint Id;
      [FieldOffset(44)]
      public uint Kind;
      [FieldOffset(64)]
      public double Time;
    }

    /// <summary>
    /// Begins with the same fields at the same offsets as UnitRecord, then adds Flags, two text
    /// fields, Level and Link beyond offset 72.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 256)]
    internal struct UnitRecordEx
    {
      [FieldOffset(0)]
      public UnitBase Unit;
      [FieldOffset(40)]
      public uint Id;
      [FieldOffset(44)]
      public uint Kind;
      [FieldOffset(64)]
      public double Time;
      [FieldOffset(80)]
      public ulong Flags;
      [FieldOffset(128)]
      public WndK Name;
      [FieldOffset(168)]
      public WndK Description;
      [FieldOffset(208)]
      public uint Level;
      [FieldOffset(240)]
      public ulong Link;
    }
}

namespace CalroZo.Sdk.Native.Objects
{
    /// <summary>
    /// No Size is given, so the struct's size comes from Title at offset 280 plus the size of WndK.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct ObjectRef
    {
      [FieldOffset(0)]
      public uint Id;
      [FieldOffset(8)]
      public nuint Ptr;
      [FieldOffset(80)]
      public WndK Name;
      [FieldOffset(184)]
      public uint OBJ_ID;
      [FieldOffset(280)]
      public WndK Title;
    }
}

/*
 * Declares more game-memory layouts: party and nearby-object records, address pairs and two
 * pointer chains. The first chain runs from IntegralNode through Next pointers, and each node's
 * Item points to an Integral that holds several text slots. The second runs from UnitKindHolder to
 * UnitKindRef, which points to both an entry and a DUnitKind. Walking either chain means following
 * raw pointers in unsafe code.
 */
using System.Runtime.InteropServices;
using FenraVex.Ddo;
using CalroZo.Sdk.Native;
using CalroZo.Sdk.Native.Objects;
using CalroZo.Sdk.Windows;
namespace CalroZo.Sdk.Native
{

    /// <summary>
    /// DUnitKind is held here by value at offset 16, unlike UnitKindRef, which holds only a pointer
    /// to one.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    internal unsafe readonly struct IpcUnitKind
    {
      [FieldOffset(0)]
      public readonly uint Tag;
      [FieldOffset(8)]
      public readonly nuint Ptr;
      [FieldOffset(16)]
      public readonly DUnitKind Union;
    }

    /// <summary>
    /// Uses default sequential layout with two 4-byte fields, so the struct is 8 bytes. LoginName
    /// is a uint number, not text.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct PartyItem
    {
      public uint LoginName;
      public int Ready;
    }

    /// <summary>
    /// The text fields are not declared in offset order. In memory the order is Caption at 40,
    /// Text2 at 80, Text1 at 136, Text3 at 176, then Text4 at 320.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 568)]
    internal struct Integral
    {
      [FieldOffset(0)]
      public ulong Add;

      [FieldOffset(8)]
      public uint Id;

      [FieldOffset(40)]
      public WndK Caption;

      [FieldOffset(136)]
      public WndK Text1;


      [FieldOffset(80)]
      public WndK Text2;

      [FieldOffset(176)]
      public WndK Text3;
      [FieldOffset(320)]
      public WndK Text4;
    }

    /// <summary>
    /// A reader takes Item at 32 to get a node's Integral, then moves on through Next at 8.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 40)]
    internal unsafe struct IntegralNode
    {
      [FieldOffset(0)]
      public ulong Add;
      [FieldOffset(8)]
      public IntegralNode* Next;
      [FieldOffset(32)]
      public Integral* Item;
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    internal unsafe struct PlayerBase
    {
      [FieldOffset(0)]
      public ulong LinkAdd;
      [FieldOffset(8)]
      public ulong Skill;
      [FieldOffset(16)]
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
      public nuint[] Items;
    }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct NearbyObjectState
    {
      public int TargetUid;
      public int RunningCost;
    }
    /// <summary>
    /// The two ints fill only the first 8 of the 16 bytes declared, and the rest carries no named
    /// data.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal struct IntPair
    {
      [FieldOffset(0)] public int Field0;
      [FieldOffset(4)] public int Field4;
    }
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    internal struct DataElement
    {
      [FieldOffset(0)]
      public ulong Reserved;
      [FieldOffset(8)]
      public nuint Instance;
      [FieldOffset(16)]
      public uint UnitKindRetrieveCode;
    }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal struct AddressPair
    {
      [FieldOffset(0)]
      public ulong Add;
      [FieldOffset(8)]
      public nuint Ptr;
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    internal unsafe struct UnitKindHolder
    {
      [FieldOffset(16)]
      public UnitKindRef* Ref;
      [FieldOffset(28)]
      public int Count;
    }

    /// <summary>
    /// Two 8-byte pointers: Entry at 0 and Kind at 8.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal unsafe struct UnitKindRef
    {
      [FieldOffset(0)]
      public UnitKindEntry* Entry;
      [FieldOffset(8)]
      public DUnitKind* Kind;
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    internal struct TextRef
    {
      [FieldOffset(32)]
      public WndK Text;
    }
}

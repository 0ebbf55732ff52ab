/*
 * Declares fixed byte layouts and enums that match memory inside the game process, so the helper
 * can read characters, windows, quests and skills through pointers or copies. Explicit layouts pin
 * each field to a byte offset. Where two fields share an offset, they are two views of the same
 * bytes, and the reader picks the view. Raw pointer fields are only usable in unsafe code, and
 * only while the game memory they point into stays valid.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using FenraVex.Ddo;
using CalroZo.Sdk;
using CalroZo.Sdk.Native;
using CalroZo.Sdk.Windows;

namespace CalroZo.Sdk.Native
{

    /// <summary>
    /// Packed with no padding, so the struct is 8 bytes: PlayerUID at 0 and IsFocused at 4.
    /// IsFocused is a 4-byte int, not a bool, so any nonzero value counts as set only if the reader
    /// compares it with zero.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct FocusMessage
    {
      public uint PlayerUID;
      public int IsFocused;
    }
    /// <summary>
    /// The text lives outside the struct. Buffer at 0x10 is a bare pointer with no bound of its
    /// own, and Length at 32 is the only size kept here. The struct spans 0x44 bytes, and the bytes
    /// not named are never read.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 0x44)]
    internal unsafe struct CString
    {
      [FieldOffset(0x10)] public byte* Buffer;
      [FieldOffset(32)] public uint Length;
    }
    
    /// <summary>
    /// Unlike CString, the characters are held inline. When marshalled, Length sits at offset 0 and
    /// a 64-byte array starts at offset 8, instead of a pointer.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 0x44)]
    internal unsafe struct CStringA
    {
      [FieldOffset(0)] public uint Length;
      [FieldOffset(8)]
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
      public byte[] Buffer;
    }
    

    /// <summary>
    /// The int values are sparse and not ordered by name. A raw int read from memory that matches
    /// none of them still casts to TempTar without error, so telling known values apart needs
    /// explicit cases or Enum.IsDefined.
    /// </summary>
    internal enum TempTar:int
    {
      Wait = 20,
      Side1=23,
      Side = 39,
      Side2 = 43,
      Direct = 44,
      Direct2 = 54,
      Direct3 = 55,
      Front1 = 77,
      Front = 78,
      Corner1 = 83,
      Corner2 = 94,
      Behind = 95,
      Behind1 = 96,
      Behind2 = 97,
      BehindSide = 107,
      BehindSide1 = 108,
      Back = 115,
      BackSide = 116,
      BackSide2 = 117,
      싸인1 = 129,
      싸인2 = 131,
      싸인3 = 132,
      Sign4 = 134,
      몬타 = 171,
      BigBoss = 189,
      Armageddon가디언 = 222,
      Armageddon닥터 = 223,
      BossArim = 263,
      Thryd = 270
    }

    /// <summary>
    /// No Size is given, so the struct's size comes from Name at offset 96 plus the size of WndK.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct JobCostInfo
    {
      [FieldOffset(96)]
      public WndK Name;
    }

    /// <summary>
    /// UnitBase occupies the start. The pointer at 64 leads to a separate JobCostInfo block, whose
    /// Name is 96 bytes into that block and not into this one, where offset 96 holds a float.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct JobCostBase
    {
      [FieldOffset(0)]
      public UnitBase Unit;
      [FieldOffset(64)]
      public JobCostInfo* JobCost;
      [FieldOffset(92)]
      public float AlcoholCost;

      [FieldOffset(96)]
      public float J_Thryd;

      [FieldOffset(100)]
      public float J_npc;
    }
    [StructLayout(LayoutKind.Explicit, Size = 336)]
    internal struct Address
    {
      [FieldOffset(0)]
      public readonly uint ID;
      [FieldOffset(8)]
      public readonly nuint Instance;
      [FieldOffset(16)]
      public readonly nuint Owner;
      /// <summary>
      /// Rect and Point share offset 32, so Point reads the same bytes as the start of Rect.
      /// </summary>
      [FieldOffset(32)]
      public readonly WindowRect Rect;
      [FieldOffset(32)]
      public readonly POINT Point;
      [FieldOffset(52)]
      public readonly int Handhold;
      [FieldOffset(80)]
      public readonly WndK Title;
      [FieldOffset(120)]
      public readonly WndK Text;
      [FieldOffset(184)]
      public readonly uint Kind;
      [FieldOffset(196)]
      public readonly uint Flags;
      [FieldOffset(200)]
      public readonly uint Style;
      [FieldOffset(280)]
      public WndK Label;
      [FieldOffset(304)]
      public readonly uint Extra;
    }
    
    /// <summary>
    /// Only the pointer values for Data, Entries and Extra are stored in these 9856 bytes. The
    /// space between offsets 72 and 1664 has no named fields.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 9856)]
    internal unsafe struct QuestInfo
    {
      [FieldOffset(0)]
      public char* Data;
      [FieldOffset(32)]
      public ulong Cookie;
      [FieldOffset(40)]
      public nuint Instance;
      [FieldOffset(48)]
      public nuint Owner;

      [FieldOffset(56)]
      public uint Count;

      [FieldOffset(64)]
      public ulong* Entries;
      [FieldOffset(1664)]
      public ulong* Extra;
    }
    /// <summary>
    /// None of the layouts shown implement this interface.
    /// </summary>
    internal interface IValid
    {
      public bool IsValid { get; }
    }
    /// <summary>
    /// The values run without gaps from 0 to 24. A uint read from memory outside that range still
    /// casts to ObjectedKind without error.
    /// </summary>
    internal enum ObjectedKind : uint
    {
      None = 0,
      Unknown = 1,
      Npc = 2,
      Char = 3,
      Char2 = 4,
      Char3 = 5,
      Char4 = 6,
      Ride = 7,
      RideGuest = 8,
      PET = 9,
      Object1 = 10,
      Object2 = 11,
      Object3 = 12,
      Object4 = 13,
      Mast = 14,
      RideB = 15,
      모닥불 = 16,
      아이템 = 17,
      횃불 = 18,
      Sing = 19,
      Bott = 20,
      Summon = 21,
      Object5 = 22,
      Animal = 23,
      사냥터탑 = 24,

    }

    /// <summary>
    /// The 40 bytes are fully covered with no gaps: five uints at 0–19, three ints at 20–31, four
    /// single bytes at 32–35 and a uint at 36.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 40)]
    internal struct ActionInfo
    {
      [FieldOffset(0)]
      public uint LanguageID;
      [FieldOffset(4)]
      public uint TextID;
      [FieldOffset(8)]
      public uint Skill;
      [FieldOffset(12)]
      public uint Action;
      [FieldOffset(16)]
      public uint State;

      [FieldOffset(20)]
      public int ExOutputCount;
      [FieldOffset(24)]
      public int ChildType;
      [FieldOffset(28)]
      public int ManualCtrl;
      [FieldOffset(32)]
      public byte ActPw;
      [FieldOffset(33)]
      public byte AccumulatedCount;
      [FieldOffset(34)]
      public byte CountState;
      [FieldOffset(35)]
      public byte 맨티스;
      [FieldOffset(36)]
      public uint 셋;
    }

    [StructLayout(LayoutKind.Explicit, Size = 640)]
    internal struct CharInfo2
    {
      [FieldOffset(192)]
      public readonly uint Id;
      /// <summary>
      /// Status is overlaid by StatusLow at 196, StatusFlags at 197 and StatusHigh at 198–199. On
      /// little-endian x64, a Status of 0x12345678 reads as StatusLow 0x78, StatusFlags 0x56 and
      /// StatusHigh 0x1234.
      /// </summary>
      [FieldOffset(196)]
      public readonly uint Status;
      [FieldOffset(196)]
      public readonly byte StatusLow;
      [FieldOffset(197)]
      public readonly byte StatusFlags;
      [FieldOffset(198)]
      public readonly ushort StatusHigh;
      [FieldOffset(200)]
      public readonly uint Level;
      /// <summary>
      /// Vector3 stores X, Y, Z in that order, so Position.X is the same float as the field named Y
      /// here, and Position.Y is the same float as the field named X.
      /// </summary>
      [FieldOffset(208)]
      public readonly Vector3 Position;

      [FieldOffset(208)]
      public readonly float Y;
      [FieldOffset(212)]
      public readonly float X;
      [FieldOffset(216)]
      public readonly float Z;
      /// <summary>
      /// Quaternion stores X, Y, Z, W in order, so AngleX through AngleW are the same floats as
      /// Angle.X through Angle.W.
      /// </summary>
      [FieldOffset(220)]
      public Quaternion Angle;
      [FieldOffset(220)]
      public readonly float AngleX;
      [FieldOffset(224)]
      public readonly float AngleY;

      [FieldOffset(228)]
      public readonly float AngleZ;

      [FieldOffset(232)]
      public readonly float AngleW;

      /// <summary>
      /// DestinationX, DestinationY and DestinationZ follow Vector3 order, so they match
      /// Destination.X, Y and Z exactly.
      /// </summary>
      [FieldOffset(488)]
      public readonly Vector3 Destination;

      [FieldOffset(488)]
      public readonly float DestinationX;
      [FieldOffset(492)]
      public readonly float DestinationY;
      [FieldOffset(496)]
      public readonly float DestinationZ;
      [FieldOffset(532)]
      public readonly uint Extra;

    }

    [StructLayout(LayoutKind.Explicit, Size = 64)]
    internal struct DataCollectionGroups
    {
      [FieldOffset(0)]
      public nuint GroupPtr;
      [FieldOffset(8 * 0x1)]
      public ulong QuestMarkerPtr;
      [FieldOffset(8 * 0x2)]
      public ulong NextPtr;
      /// <summary>
      /// CountA3 and CountA1 are the two 4-byte halves of the third 8-byte slot (offsets 24 and
      /// 28). CountA2 and CountA4 split the fourth slot the same way (offsets 32 and 36).
      /// </summary>
      [FieldOffset(8 * 0x3)]
      public int CountA3;
      [FieldOffset(8 * 0x3 + 4)]
      public uint CountA1;
      [FieldOffset(8 * 0x4)]
      public int CountA2;
      [FieldOffset(8 * 0x4 + 4)]
      public int CountA4;
      [FieldOffset(8 * 0x5)]
      public ulong Unk7;

      /// <summary>
      /// Const members take no space in the struct. ObjectSize and CacheSize do not change the
      /// 64-byte layout, and bytes 48–63 are left unnamed.
      /// </summary>
      public const int ObjectSize = 8000;
      public const int CacheSize = 48;
    }

    internal static class DataCollectionGroupArray
    {
      public const int Length = 2048;
    }

    internal static class Sizes
    {
      public const int First = 64;
      public const int Second = 79;
    }

    /// <summary>
    /// A skill's Value is reached in two steps: follow the Detail pointer at 152, then read 32
    /// bytes into the 64-byte SkillDetail block.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 360)]
    internal unsafe struct SkillInfo
    {
      [FieldOffset(72)]
      public WndK Name;
      [FieldOffset(152)]
      public SkillDetail* Detail;
    }

    [StructLayout(LayoutKind.Explicit, Size = 64)]
    internal struct SkillDetail
    {
      [FieldOffset(32)]
      public uint Value;
    }
}

namespace CalroZo.Sdk.Native.Objects
{
    /// <summary>
    /// A readonly 80-byte view where only AddrG at offset 56 is named.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 80)]
    internal readonly struct CompleteQuest
    {
      [FieldOffset(56)]
      public readonly nuint AddrG;
    }
}

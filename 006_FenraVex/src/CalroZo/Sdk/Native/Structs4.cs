/*
 * Declares layouts for script pointers, draw commands, OS window data, damage records,
 * interprocess signals and fixed-size records. Many slots are overlaid by fields of different
 * types, and which view is meaningful is decided by the code that reads them, not by the layout.
 */
using System.Runtime.InteropServices;
using FenraVex.Ddo;
using CalroZo.Sdk.Windows;
namespace CalroZo.Sdk.Native
{

    [StructLayout(LayoutKind.Explicit, Size = 312)]
    internal unsafe struct ScriptPointer
    {
      /// <summary>
      /// Ptr1 and ScriptPty are the same 8 bytes, read as a plain integer or as a typed pointer.
      /// </summary>
      [FieldOffset(96)]
      public nint Ptr1;
      [FieldOffset(96)]
      public ScriptData* ScriptPty;
    }

    /// <summary>
    /// At 393224 bytes (8 past 384 KiB), copying this struct by value moves the whole block, so
    /// passing it by ref or by pointer avoids the copy. ClassPtr sits 8 bytes past 320 KiB.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 393224)]
    internal struct GameDraw
    {
      [FieldOffset(0)]
      public uint Tag;
      [FieldOffset(4)]
      public uint FuncCode;
      [FieldOffset(8)]
      public DrawArgs Args;
      [FieldOffset(327688)]
      public nuint ClassPtr;
    }

    [StructLayout(LayoutKind.Explicit, Size = 40)]
    internal struct DrawArgs
    {
      [FieldOffset(0)]
      public uint Id;
      [FieldOffset(4)]
      public uint Kind;
      [FieldOffset(8)]
      public uint Param1;
      [FieldOffset(12)]
      public uint Param2;
      [FieldOffset(16)]
      public ulong Data;
      /// <summary>
      /// Bytes 24–31 form one slot read as ulong, uint, int, float, double or nuint. The narrower
      /// views take its low bytes.
      /// </summary>
      [FieldOffset(24)]
      public ulong ULongValue;
      [FieldOffset(24)]
      public uint UIntValue;
      [FieldOffset(24)]
      public int IntValue;
      [FieldOffset(24)]
      public float FloatValue;
      [FieldOffset(24)]
      public double DoubleValue;
      [FieldOffset(24)]
      public nuint PointerValue;
      /// <summary>
      /// Bytes 32–39 can be read as one long, two uints, two ints or four ushorts. For example, if
      /// IntExtra0 is -1, then UIntExtra0 reads 4294967295, and Word0 and Word1 each read 65535.
      /// </summary>
      [FieldOffset(32)]
      public long LongExtra;
      [FieldOffset(32)]
      public uint UIntExtra0;
      [FieldOffset(36)]
      public uint UIntExtra1;
      [FieldOffset(32)]
      public int IntExtra0;
      [FieldOffset(36)]
      public int IntExtra1;
      [FieldOffset(32)]
      public ushort Word0;
      [FieldOffset(34)]
      public ushort Word1;
      [FieldOffset(36)]
      public ushort Word2;
      [FieldOffset(38)]
      public ushort Word3;
    }

    [StructLayout(LayoutKind.Explicit, Size = 40)]
    internal struct OsWndInfo
    {
      [FieldOffset(0)]
      public uint HWND;
      [FieldOffset(8)]
      public nint sunHwnd;
      [FieldOffset(16)]
      public ulong sunFinalHwnd;
      [FieldOffset(24)]
      public uint OsStatusStruct_isVisible;
      [FieldOffset(28)]
      public uint ProcessId;
      /// <summary>
      /// The two ushorts fill 32–35, and bytes 36–39 are unnamed.
      /// </summary>
      [FieldOffset(32)]
      public ushort OsStatusStruct_size;
      [FieldOffset(34)]
      public ushort OsStatusStruct_transparent;
    }

    [StructLayout(LayoutKind.Explicit, Size = 40)]
    internal struct Damage
    {
      [FieldOffset(0)]
      public uint SourceObjectId;
      [FieldOffset(4)]
      public uint TargetObjectId;
      /// <summary>
      /// Value is a double, while the two tick counts are 64-bit unsigned values.
      /// </summary>
      [FieldOffset(8)]
      public double Value;
      [FieldOffset(16)]
      public ulong FinalTickCount;
      [FieldOffset(24)]
      public ulong SomeTickCount;
      [FieldOffset(32)]
      public ulong Crash;
    }

    [StructLayout(LayoutKind.Explicit, Size = 32)]
    internal struct IpcSignal
    {
      [FieldOffset(0)]
      public IpcAction Action;
      /// <summary>
      /// Cookie is overlaid by HandleLow at 8 and CookieHigh at 12. On little-endian x64, a Cookie
      /// of 0x0000000200000001 reads as HandleLow 1 and CookieHigh 2.
      /// </summary>
      [FieldOffset(8)]
      public ulong Cookie;
      [FieldOffset(8)]
      public uint HandleLow;
      [FieldOffset(12)]
      public uint CookieHigh;
      /// <summary>
      /// Subtype and TargetHandle are the same 4 bytes under two names.
      /// </summary>
      [FieldOffset(16)]
      public uint Subtype;
      [FieldOffset(16)]
      public uint TargetHandle;
      [FieldOffset(20)]
      public uint HandleHigh;
      /// <summary>
      /// Extra reads the low 4 bytes of Payload.
      /// </summary>
      [FieldOffset(24)]
      public ulong Payload;
      [FieldOffset(24)]
      public uint Extra;

    }

    /// <summary>
    /// The values start at 1 and have gaps: there is no 3, and nothing between 7 and 15. Any uint
    /// cast to MimicType is still accepted.
    /// </summary>
    internal enum MimicType : uint
    {
      Unknown = 1,
      Local = 2,
      Target = 4,
      Players = 5,
      NearbyObjects = 6,
      Npc = 7,

      Summon = 15,
      Pet = 16,
    }

    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal struct Float4
    {
      [FieldOffset(0)]
      public float X;
      [FieldOffset(4)]
      public float Y;
      [FieldOffset(8)]
      public float Z;
      [FieldOffset(12)]
      public float W;
    }

    /// <summary>
    /// Packed sequentially to 40 bytes. The offsets are Cookie 0, Id 8, Kind 12, Param 16, Value1
    /// 24, Value2 28, Flags1 32, Flags2 34 and Extra 36.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct RecordHeader
    {
      public ulong Cookie;
      public uint Id;
      public uint Kind;
      public ulong Param;
      public uint Value1;
      public uint Value2;
      public ushort Flags1;
      public ushort Flags2;
      public uint Extra;
    }
}

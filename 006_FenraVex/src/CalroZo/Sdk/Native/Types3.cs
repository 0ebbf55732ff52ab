/*
 * Declares nested entry layouts. Each EntryGroup starts with a Char3Data header, then holds a name
 * pointer, a count and eight pointers to SomethingEntry. Each SomethingEntry embeds an EntryGroup
 * by value at offset 8, so groups and entries nest. EntryNode strings entries into a chain through
 * its Next pointer, with each node pointing to one SomethingEntry.
 */
using System.Drawing;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using FenraVex.Ddo;
using CalroZo.Sdk;
using CalroZo.Sdk.Native;
using CalroZo.Sdk.Windows;

namespace CalroZo.Sdk.Native;

[StructLayout(LayoutKind.Explicit, Size = 176)]
internal readonly struct SomethingEntry
{
  [FieldOffset(0)]
  public readonly int Index;
  [FieldOffset(8)]
  public readonly EntryGroup ObjectHandle;

  /// <summary>
  /// Matches the eight pointer fields Entry0 through Entry7 in EntryGroup.
  /// </summary>
  public const int Count = 8;
}

[StructLayout(LayoutKind.Explicit, Size = 128)]
internal unsafe struct EntryGroup
{
  [FieldOffset(0)]
  public Char3Data Header;
  [FieldOffset(80)]
  public readonly char* Name;
  [FieldOffset(88)]
  public uint Count;
  [FieldOffset(96)]
  public readonly SomethingEntry* Entry0;
  [FieldOffset(104)]
  public readonly SomethingEntry* Entry1;
  [FieldOffset(112)]
  public readonly SomethingEntry* Entry2;
  [FieldOffset(120)]
  public readonly SomethingEntry* Entry3;
  [FieldOffset(128)]
  public readonly SomethingEntry* Entry4;
  [FieldOffset(136)]
  public readonly SomethingEntry* Entry5;
  [FieldOffset(144)]
  public readonly SomethingEntry* Entry6;
  [FieldOffset(152)]
  public readonly SomethingEntry* Entry7;
}

/// <summary>
/// To walk the chain, read Entry for the current node and follow Next to the following one.
/// Capacity is a const and takes no space in the 24 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe struct EntryNode
{
  [FieldOffset(0)]
  public int Index;
  [FieldOffset(4)]
  public uint Flags;
  [FieldOffset(8)]
  public EntryNode* Next;
  [FieldOffset(16)]
  public SomethingEntry* Entry;

  public const int Capacity = 16;
}

/*
 * Overlays a native window record so its fields can be read at fixed byte offsets; declaration
 * order is irrelevant under explicit layout, and several fields share bytes.
 */
using System;
using System.Runtime.InteropServices;
using FenraVex.Implementation;
using CalroZo.Sdk.Windows;

namespace FenraVex.Core
{
	/// <summary>View of a native window record in game memory.</summary>
	[StructLayout(LayoutKind.Explicit)]
	internal struct GameWindowRecord
	{
		[FieldOffset(48)]
		public ulong ObjectId;

		[FieldOffset(232)]
		public UIntPtr Pointer;

		[FieldOffset(304)]
		public NativeText Name;

		[FieldOffset(408)]
		public uint TypeId;

		[FieldOffset(412)]
		public uint SubTypeId;

		[FieldOffset(504)]
		public NativeText Title;

		[FieldOffset(592)]
		public NativeText Description;

		[FieldOffset(1004)]
		public uint Flags;

		/// <summary>
		/// Position, Bounds and Left all start at byte 916, and Top, Right and Bottom read the
		/// bytes that follow, so each is a different view of the same memory.
		/// </summary>
		[FieldOffset(916)]
		public POINT Position;

		[FieldOffset(916)]
		public RECT Bounds;

		[FieldOffset(916)]
		public int Left;

		[FieldOffset(920)]
		public int Top;

		[FieldOffset(924)]
		public int Right;

		[FieldOffset(928)]
		public int Bottom;

		public const int HandleOffset = 72;

		[FieldOffset(HandleOffset)]
		public IntPtr Handle;

		[FieldOffset(1008)]
		public IntPtr Parent;

		[FieldOffset(1056)]
		public IntPtr Owner;

		/// <summary>
		/// Tests only bit 1: Flags 3 gives true, Flags 4 gives false.
		/// </summary>
		public bool HasSecondFlag => (Flags & 2u) != 0u;
	}
}

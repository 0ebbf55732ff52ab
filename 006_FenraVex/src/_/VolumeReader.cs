namespace 줅
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Reads the volume properties from the client's memory.
	/// </summary>
	internal class VolumeReader
	{
		/// <summary>
		/// Reads the volume properties.
		/// </summary>
		/// <returns>
		/// The volume properties, or <c>null</c> if they cannot be read.
		/// </returns>
		public unsafe static global::죮.NativePropertyCollection 줅()
		{
			if (ClientHub.죮() == null || ClientHub.죮().죅 == UIntPtr.Zero)
			{
				return null;
			}
			IntPtr pointer = ClientMemory.죛((IntPtr)(void*)ClientHub.죮().죅);
			if (!HasValidHeader(pointer))
			{
				return null;
			}
			pointer = ClientMemory.죛(pointer + 392);
			if (!HasValidHeader(pointer))
			{
				return null;
			}
			IntPtr dataPointer = pointer + 48;
			if (!ClientMemory.줅(dataPointer, sizeof(global::죛.HashTableHeader)))
			{
				return null;
			}
			global::죛.HashTableHeader data = (global::죛.HashTableHeader)Marshal.PtrToStructure(dataPointer, typeof(global::죛.HashTableHeader));
			return new global::죮.NativePropertyCollection("Volume Properties", data);
		}

		private unsafe static bool HasValidHeader(IntPtr pointer)
		{
			if (pointer != IntPtr.Zero)
			{
				if (!ClientMemory.줅(pointer - 1, 1))
				{
					return false;
				}
				return *(byte*)(void*)(pointer - 1) == 187;
			}
			return false;
		}
	}
}

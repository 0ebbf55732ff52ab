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
		public unsafe static global::죮.죏 줅()
		{
			if (죩.죮() == null || 죩.죮().죅 == UIntPtr.Zero)
			{
				return null;
			}
			IntPtr pointer = 죑.죛((IntPtr)(void*)죩.죮().죅);
			if (!HasValidHeader(pointer))
			{
				return null;
			}
			pointer = 죑.죛(pointer + 392);
			if (!HasValidHeader(pointer))
			{
				return null;
			}
			IntPtr dataPointer = pointer + 48;
			if (!죑.줅(dataPointer, sizeof(global::죛.줂)))
			{
				return null;
			}
			global::죛.줂 data = (global::죛.줂)Marshal.PtrToStructure(dataPointer, typeof(global::죛.줂));
			return new global::죮.죏("Volume Properties", data);
		}

		private unsafe static bool HasValidHeader(IntPtr pointer)
		{
			if (pointer != IntPtr.Zero)
			{
				if (!죑.줅(pointer - 1, 1))
				{
					return false;
				}
				return *(byte*)(void*)(pointer - 1) == 187;
			}
			return false;
		}
	}
}

using System;
using System.IO;
using CalroZo.Sdk.Properties;

namespace 줐;

internal class DataPropertyByteFactory : 죮.줒
{
	/// <summary>
	/// Reads one byte into the shared value wrapper, the same path memory updates use.
	/// </summary>
	public static IProperty Property(BinaryReader r, UInt32? id)
	{
		죭.죞 wrap = new 죭.죞
		{
			dtf = r.ReadByte()
		};

		return new DataPropertyByte(id.GetValueOrDefault(), wrap);
	}
}

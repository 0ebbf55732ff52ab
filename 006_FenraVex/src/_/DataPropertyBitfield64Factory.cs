using System;
using System.IO;
using CalroZo.Sdk.Properties;

namespace 줐;

internal class DataPropertyBitfield64Factory : 죮.줒
{
	/// <summary>
	/// A missing id becomes 0; eight bytes are read.
	/// </summary>
	public static IProperty Property(BinaryReader r, UInt32? id) => new DataPropertyBitfield64(id.GetValueOrDefault(), r.ReadInt64());
}

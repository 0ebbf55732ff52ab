using System;
using System.IO;
using CalroZo.Sdk.Properties;

namespace 줐;

internal class DataPropertyBitfieldFactory : 죮.줒
{
	/// <summary>
	/// A missing id becomes 0; the value is read as four bytes.
	/// </summary>
	public static IProperty Property(BinaryReader r, UInt32? id) => new DataPropertyBitfield(id.GetValueOrDefault(), r.ReadInt32());
}

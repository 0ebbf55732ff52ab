/*
 * Reads a capsule from a binary stream as a base center vector, then height and radius as floats.
 */
using System.Numerics;

namespace CalroZo.Sdk.Common;

public class Capsule
{
	public Vector3 CenterBase { get; private set; }
	public float Height { get; private set; }
	public float Radius { get; private set; }

	public Capsule(BinaryReader reader)
	{
		CenterBase = reader.ReadVector();
		Height = reader.ReadSingle();
		Radius = reader.ReadSingle();
	}
}

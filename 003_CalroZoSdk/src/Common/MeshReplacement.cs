/*
 * Reads a fixed record: a float priority followed by a mesh type and a mesh id, each an unsigned
 * 32-bit value.
 */
using CalroZo.Sdk.Dat;
using log4net;
using System.IO;

namespace CalroZo.Sdk.Common;



public class MeshReplacement
{
    public float Priority { get; private set; }
    public uint MeshType { get; private set; }
    public uint MeshDid { get; private set; }

    internal MeshReplacement(BinaryReader reader)
    {
        Priority = reader.ReadSingle();
        MeshType = reader.ReadUInt32();
        MeshDid = reader.ReadUInt32();
    }
}

/*
 * Reads a fixed 20-byte record: a float priority followed by four unsigned 32-bit values, in the
 * order of the properties below.
 */
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Ddo.Enums;
using log4net;
using Newtonsoft.Json;
using System.IO;

namespace CalroZo.Sdk.Common;



public class MaterialMod
{
    public float Priority { get; private set; }
    public uint TemplateDid { get; private set; }
    public uint ModifierDid { get; private set; }
    public uint MeshType { get; private set; }
    public uint MaterialType { get; private set; }

    internal MaterialMod(BinaryReader reader)
    {
        Priority = reader.ReadSingle();
        TemplateDid = reader.ReadUInt32();
        ModifierDid = reader.ReadUInt32();
        MeshType = reader.ReadUInt32();
        MaterialType = reader.ReadUInt32();
    }
}

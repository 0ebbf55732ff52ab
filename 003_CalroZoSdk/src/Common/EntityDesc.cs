/*
 * Builds an entity description from a flag word followed by optional fields, each present only
 * when its flag bit is set. Load picks the file by id, rejects ids whose byte at index 3 is not
 * 0x47, and parses the file with LoadFromStream. Read2ndHeader parses a description that sits at
 * the current position of a reader it is given. The two entry points differ only in how the
 * property-id count is encoded. Absent fields stay null and are skipped in JSON, while Flags and
 * Version are never serialized.
 */
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace CalroZo.Sdk.Common;

public class EntityDesc
{
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string Name { get; private set; }

    [JsonIgnore]
    public uint Flags { get; private set; }

    [JsonConverter(typeof(HexStringConverter))]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public uint? DataId { get; private set; }

    [JsonConverter(typeof(HexStringConverter))]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

    public EntityType? EntityType { get; private set; }


    [JsonConverter(typeof(HexStringConverter))]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public ulong? EntityId { get; private set; }

    [JsonConverter(typeof(HexStringConverter))]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public uint? VisualDescId { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public Vector3? Offset { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public Quaternion? Rotation { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public Vector3? Scale { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public IPropertyCollection Properties { get; private set; }

    [JsonIgnore]
    public uint Version { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore, ItemConverterType = typeof(HexStringConverter))]
    public List<uint> PropertyDids { get; private set; } = new List<uint>();

    public static EntityDesc Load(IDatFile clientGameLogic, uint id, IPropertyMaster propertyMaster)
    {
        // BitConverter uses host byte order, so on little-endian hosts index 3 is the high byte:
        // id 0x47001234 passes, while 0x12345647 returns null without reading the file.
        byte[] thisTest2 = BitConverter.GetBytes(id);

        if (thisTest2[3] != 0x47)
            return null;

        // The whole description is built before the reader and memory stream are disposed on
        // return.
        using (var memory = new MemoryStream(clientGameLogic.GetFileContents(id)))
        using (BinaryReader reader = new BinaryReader(memory))
            return LoadFromStream(reader, propertyMaster);
    }

    internal static EntityDesc LoadFromStream(BinaryReader reader, IPropertyMaster propertyMaster)
        => new EntityDesc(reader, propertyMaster, true);

    internal static EntityDesc Read2ndHeader(BinaryReader reader, IPropertyMaster propertyMaster)
        => new EntityDesc(reader, propertyMaster, false);

    internal EntityDesc(BinaryReader reader, IPropertyMaster propertyMaster, bool read2ndHeader)
    {
        // Fields are read in this order, not in bit order: 0x1, 0x2, 0x4, 0x8, 0x10, 0x20, 0x80,
        // 0x200, then 0x40 and 0x100 last. Moving a block shifts every later read. Example: flags
        // 0x211 reads a 4-byte DataId, a vector plus a quaternion, then the property-id list.
        this.Flags = reader.ReadUInt32();

        if ((Flags & 0x00000001) > 0)
        {
            this.DataId = reader.ReadUInt32();
        }

        if ((Flags & 0x00000002) > 0)
        {
            this.EntityType = (EntityType)reader.ReadUInt32();

        }

        if ((Flags & 0x00000004) > 0)
        {
            // EntityId is the one 64-bit field, so this flag adds 8 bytes rather than 4.
            this.EntityId = reader.ReadUInt64();
        }

        if ((Flags & 0x00000008) > 0)
        {
            this.VisualDescId = reader.ReadUInt32();
        }

        if ((Flags & 0x00000010) > 0)
        {
            this.Offset = reader.ReadVector();

            this.Rotation = reader.ReadDatQuaternion();
        }

        if ((Flags & 0x00000020) > 0)
        {
            this.Scale = reader.ReadVector();
        }

        if ((Flags & 0x00000080) > 0)
        {
            // Needs the concrete PropertyMaster; with another IPropertyMaster the cast yields null
            // and the call throws NullReferenceException.
            Properties = (propertyMaster as PropertyMaster).LoadProperties(reader);
        }

        if ((Flags & 0x00000200) > 0)
        {
            uint count = 0;
            // Read2ndHeader (read2ndHeader false) stores the count as a plain 32-bit value, while
            // LoadFromStream (true) uses the packed form read by ReadPackedUInt. Each id that
            // follows is always a full 32-bit value.
            if (!read2ndHeader)
            {
                Console.Write("");
                count = reader.ReadUInt32();
            }
            else
            {
                count = reader.ReadPackedUInt();
            }

            for (int i = 0; i < count; i++)
            {
                this.PropertyDids.Add(reader.ReadUInt32());
            }
        }

        // An empty list becomes null whether the flag was clear or the count was zero, so JSON
        // omits it.
        if (PropertyDids.Count == 0)
            PropertyDids = null;
        if ((Flags & 0x00000040) > 0)
        {
            this.Version = reader.ReadUInt32();
        }

        if ((Flags & 0x00000100) > 0)
        {
            // The name is prefixed by a single length byte, so it holds at most 255 bytes; ASCII
            // decoding turns any byte above 0x7F into '?'.
            byte addtlLength = reader.ReadByte();
            byte[] additionalDataBytes = reader.ReadBytes(addtlLength);
            this.Name = System.Text.Encoding.ASCII.GetString(additionalDataBytes);
        }
    }
}

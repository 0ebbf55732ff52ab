/*
 * Decodes a setup record from a general dat file: its id, Havok setup, bone map, attachment and
 * collision shapes, bounds, size and render mesh ids. The constructor reads every field in one
 * fixed stream order, so moving any statement breaks all the reads after it. Empty or absent
 * collections end up null, and the JsonProperty attributes then leave them out of serialized
 * output.
 */
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Common.Havok;
using Newtonsoft.Json;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Common;

public class Setup
{
    public uint Id { get; private set; }

    public HavokSetup HavokSetup { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public Dictionary<int, int> Bones { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public Dictionary<int, HoldingLocation> HoldingLocations { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<TypedTransform> SnapPoints { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public Dictionary<int, TypedTransform> OrientationFrames { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<OBoundingBox> OBoundingBoxes { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<Sphere> Spheres { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<Capsule> Capsules { get; private set; }

    public uint PhysicsMeshId { get; private set; }

    public BoundingBox BoundingBox { get; private set; }

    public uint UnknownInt1 { get; private set; }
    public uint UnknownInt2 { get; private set; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<float> ExtraUnknownFloats { get; private set; }

    public float Height { get; private set; }

    public float Radius { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<uint> RenderMeshIds { get; private set; }

    public Setup(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        Id = reader.ReadUInt32();

        var havokSetupFlags = reader.ReadUInt32();
        // The flags word is read here and handed to HavokSetup, which consumes the bytes that
        // follow it.
        HavokSetup = new HavokSetup(reader, havokSetupFlags);

        Bones = reader.ReadHashTable(reader.ReadInt32, reader.ReadInt32);
        if (Bones.Count == 0)
            Bones = null;

        // Each of these three collections sits behind a uint. When that uint is zero nothing more
        // is read and the property stays null; otherwise the table or list follows.
        if (reader.ReadUInt32() > 0)
            HoldingLocations = reader.ReadHashTable<int, HoldingLocation>(reader.ReadInt32);

        if (reader.ReadUInt32() > 0)
            SnapPoints = reader.ReadList<TypedTransform>(false);

        if (reader.ReadUInt32() > 0)
            OrientationFrames = reader.ReadHashTable<int, TypedTransform>(reader.ReadInt32);

        // The shape lists are read even when empty and only then replaced by null, so each read
        // still advances the stream.
        OBoundingBoxes = reader.ReadList<OBoundingBox>();
        if (OBoundingBoxes.Count == 0)
            OBoundingBoxes = null;

        Spheres = reader.ReadList<Sphere>();
        if (Spheres.Count == 0)
            Spheres = null;

        Capsules = reader.ReadList<Capsule>();
        if (Capsules.Count == 0)
            Capsules = null;

        PhysicsMeshId = reader.ReadUInt32();

        var unknownStructFlag = reader.ReadByte();
        // A nonzero byte means two uints and a float list follow. When it is zero, UnknownInt1 and
        // UnknownInt2 stay 0 and are still serialized, while ExtraUnknownFloats stays null and is
        // omitted.
        if (unknownStructFlag > 0)
        {
            UnknownInt1 = reader.ReadUInt32();
            UnknownInt2 = reader.ReadUInt32();
            ExtraUnknownFloats = reader.ReadList(reader.ReadSingle, 12);
        }

        BoundingBox = new BoundingBox(reader);

        Height = reader.ReadSingle();
        Radius = reader.ReadSingle();

        RenderMeshIds = reader.ReadList(reader.ReadUInt32);
    }

    /// <summary>
    /// Copies the whole file into memory first; the reader and stream are disposed when the method
    /// returns.
    /// </summary>
    public static Setup Load(IDatFile clientGeneral, uint id, IPropertyMaster propertyMaster)
    {
        using var stream = new MemoryStream(clientGeneral.GetFileContents(id));
        using var reader = new BinaryReader(stream);
        return new Setup(reader, propertyMaster);
    }
}

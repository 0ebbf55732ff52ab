/*
 * Reads a particle-system description record from a dat file into read-only properties. Load first
 * checks that the top byte of the id marks this record kind. It then fetches the bytes and passes
 * a BinaryReader to the constructor. The constructor reads, in a fixed order: physics timing, six
 * flags, fade distances, scale type, a count-prefixed emitter list, a bounding box, a sorting
 * priority, a sharing flag and two material ids.
 */
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using Newtonsoft.Json;
using CalroZo.Sdk.Dat;

namespace CalroZo.Sdk.Common;

public class PSDescription
{
    /// <summary>
    /// HexStringConverter writes the id to JSON as a hex string, not a decimal number.
    /// </summary>
    [JsonConverter(typeof(HexStringConverter))]
    public uint Id { get; private set; }
    
    public float PhysicsTimeStep { get; private set; }
    public float FastForwardTime { get; private set; }
    public float PhysicsDuration { get; private set; }
    public bool WorldSpace { get; private set; }
    public bool ForceDraw { get; private set; }
    public bool UsesVideoPost { get; private set; }
    public bool DrawReflection { get; private set; }
    public bool UseLighting { get; private set; }
    public bool InheritOpacity { get; private set; }
    public float StartFadeDistance { get; private set; }
    public float StopFadeDistance { get; private set; }
    public uint ScaleType { get; private set; }
    
    public List<ParticleEmitterDesc> Emitters { get; private set; }

    public bool HasValidBoundingBox { get; private set; }
    public Vector3 BoundingBoxMin { get; private set; }
    public Vector3 BoundingBoxMax { get; private set; }

    public int SortingPriority { get; private set; }
    public bool CanBeShared { get; private set; }
    
    [JsonConverter(typeof(HexStringConverter))]
    public uint MaterialDid { get; private set; }
    
    [JsonConverter(typeof(HexStringConverter))]
    public uint SecondaryMaterialDid { get; private set; }
    
    /// <summary>
    /// Every read advances the same stream, so reordering any two reads shifts every later field.
    /// </summary>
    internal PSDescription(uint id, BinaryReader reader)
    {
        Id = id;
        PhysicsTimeStep = reader.ReadSingle();
        FastForwardTime = reader.ReadSingle();
        PhysicsDuration = reader.ReadSingle();
        WorldSpace = reader.ReadBoolean();
        ForceDraw = reader.ReadBoolean();
        UsesVideoPost = reader.ReadBoolean();
        DrawReflection = reader.ReadBoolean();
        UseLighting = reader.ReadBoolean();
        InheritOpacity = reader.ReadBoolean();
        StartFadeDistance = reader.ReadSingle();
        StopFadeDistance = reader.ReadSingle();
        ScaleType = reader.ReadUInt32();

        // Emitter Info
        uint emitterCount = reader.ReadPackedUInt();
        Emitters = new List<ParticleEmitterDesc>((int)emitterCount);

        // The post-decrement loop runs exactly emitterCount times; a count of 2 runs with 2 and
        // then 1, and stops at 0.
        while (emitterCount-- > 0)
            Emitters.Add(new ParticleEmitterDesc(reader));

        // Bounding Box
        HasValidBoundingBox = reader.ReadBoolean();
        // Both corner vectors are read whatever HasValidBoundingBox says, because the layout
        // always stores them.
        BoundingBoxMin = reader.ReadVector();
        BoundingBoxMax = reader.ReadVector();

        SortingPriority = reader.ReadInt32();
        CanBeShared = reader.ReadBoolean();

        MaterialDid = reader.ReadUInt32();
        SecondaryMaterialDid = reader.ReadUInt32();
    }

    public static PSDescription Load(IDatFile clientGeneral, uint id)
    {
        // The mask keeps only the top byte: 0x39001234 passes, while 0x3A001234 returns null
        // before the file is touched.
        if ((id & 0xFF000000) != 0x39000000) // Return if the ID is not PS
            return null;

        var bytes = clientGeneral.GetFileContents(id);
        // Missing contents give null instead of an exception.
        if (bytes == null)
            return null;

        using var stream = new MemoryStream(bytes);
        using var reader = new BinaryReader(stream);
        return new PSDescription(id, reader);
    }
}

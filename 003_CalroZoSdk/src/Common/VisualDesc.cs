/*
 * Reads a visual description whose optional fields are controlled by bits in a leading UInt32 of
 * flags. LoadVisualDescription fetches the bytes for an id from a dat file and parses them with
 * the constructor. Any field whose bit is clear stays null and is left out of the JSON.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using CalroZo.Sdk.Dat;

namespace CalroZo.Sdk.Common;

public class VisualDesc
{
    public uint Flags { get; set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public uint? Id { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public uint? NextLink { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public Vector3? Scale { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public float? UnknownFloat1 { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public float? UnknownFloat2 { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public uint? AppearanceFlags { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<uint>? AppearanceValues { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public AppearanceInfo? AppearanceInfo { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<AppearanceInfo>? SetupInfos { get; private set; }

    /// <summary>
    /// Fields are read in the order of these checks, not in bit order. UnknownFloat2 (0x400) comes
    /// before the appearance (0x100) and setup (0x200) data. For example, flags 0x21 read a UInt32
    /// id and then a scale vector, and nothing else.
    /// </summary>
    internal VisualDesc(BinaryReader reader)
    {
        Flags = reader.ReadUInt32();
        HasVisualDesc flagEnum = (HasVisualDesc)Flags;

        if (flagEnum.HasFlag(HasVisualDesc.HasID))
            Id = reader.ReadUInt32();

        if (flagEnum.HasFlag(HasVisualDesc.HasNextLink))
            NextLink = reader.ReadUInt32();

        if (flagEnum.HasFlag(HasVisualDesc.HasScale))
            Scale = reader.ReadVector();

        if (flagEnum.HasFlag(HasVisualDesc.HasUnknownFloat1))
            UnknownFloat1 = reader.ReadSingle();

        if (flagEnum.HasFlag(HasVisualDesc.HasUnknownFloat2))
            UnknownFloat2 = reader.ReadSingle();

        if (flagEnum.HasFlag(HasVisualDesc.HasAppearance))
            AppearanceInfo = new AppearanceInfo(reader, false);

        if (flagEnum.HasFlag(HasVisualDesc.HasSetup))
        {
            // This byte comes before the setup list and is read only to move past it; its value is
            // not kept.
            reader.ReadByte();
            SetupInfos = reader.ReadList<AppearanceInfo>(true);
        }
    }

    /// <summary>
    /// The whole description is parsed inside the constructor, so the reader and stream can be
    /// disposed as soon as it returns.
    /// </summary>
    public static VisualDesc LoadVisualDescription(IDatFile datFile, uint id)
    {
        using (MemoryStream stream = new(datFile.GetFileContents(id)))
        {
            using (BinaryReader reader = new(stream))
            {
                return new VisualDesc(reader);
            }
        }
    }

    /// <summary>
    /// These bit values must match the layout on disk, and the constructor tests them in its own
    /// fixed order.
    /// </summary>
    [Flags]
    internal enum HasVisualDesc : uint
    {
        HasID = 0x1,
        HasNextLink = 0x2,
        HasScale = 0x20,
        HasUnknownFloat1 = 0x40,
        HasUnknownFloat2 = 0x400,
        HasAppearance = 0x100,
        HasSetup = 0x0200
    }
}

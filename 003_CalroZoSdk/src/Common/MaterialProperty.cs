/*
 * Reads one material property: an id, a type code and a data size, then a value whose layout
 * depends on the type code. After the value come a field count, a shader-constant byte and that
 * many MaterialField entries. Waveform values are parsed by WaveForm itself, while texture, bool
 * and color values are read into typed nullable properties. Any other type is kept as raw bytes.
 * Only the matching typed property is set, so JSON output shows just the value that was present.
 */
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Properties;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace CalroZo.Sdk.Common;



public class MaterialProperty
{

    /// <summary>
    /// These values are compared against RenderMeshMaterialTypeId. Only WaveForm, Color, Texture
    /// and Bool get dedicated parsing, so the other codes fall through to raw bytes.
    /// </summary>
    enum MeshMaterialType
    {
        WaveForm = 1000,
        Color = 2000,
        Texture = 3000,
        Bool = 4000,
        NodeReference = 10000,
        TerminatorZero = 32767
    }
    [JsonIgnore]
    public uint MaterialPropertyId { get; private set; }

    /// <summary>
    /// Serialized under the name MaterialPropertyId in place of the ignored raw id. An id not
    /// defined in MaterialPropID becomes '#' plus eight hex digits, so 0x1A becomes #0000001A.
    /// </summary>
    [JsonProperty(nameof(MaterialPropertyId))]
    public string MaterialPropertyName => Enum.IsDefined(typeof(MaterialPropID), MaterialPropertyId)
        ? ((MaterialPropID)MaterialPropertyId).ToString()
        : $"#{MaterialPropertyId:X8}";

    public ushort RenderMeshMaterialTypeId { get; private set; }
    public uint DataSize { get; private set; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public byte[] RawValue { get; private set; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public uint? TextureDid { get; private set; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public uint? BoolId { get; private set; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public float? ColorRed { get; private set; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public float? ColorGreen { get; private set; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public float? ColorBlue { get; private set; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public float? ColorAlpha { get; private set; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public IWaveFormProperty WaveForm { get; private set; }
    public byte IsShaderConstant { get; private set; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<MaterialField> Fields { get; private set; }

    internal MaterialProperty(BinaryReader reader)
    {
        MaterialPropertyId = reader.ReadUInt32();
        RenderMeshMaterialTypeId = reader.ReadUInt16();
        DataSize = reader.ReadUInt32();

        // This branch does not reposition the stream afterwards, so it relies on WaveForm reading
        // exactly its own bytes.
        if (RenderMeshMaterialTypeId == (ushort)MeshMaterialType.WaveForm)
        {
            var wf = new WaveForm();
            wf.ReadExternalProperty<Enum>(reader, null, null);
            WaveForm = wf;
        }
        else
        {
            var dataStart = reader.BaseStream.Position;
            switch (RenderMeshMaterialTypeId)
            {
                case (ushort)MeshMaterialType.Texture:
                    TextureDid = reader.ReadUInt32();
                    break;
                case (ushort)MeshMaterialType.Bool:
                    BoolId = reader.ReadUInt32();
                    break;
                case (ushort)MeshMaterialType.Color:
                    ColorRed = reader.ReadSingle();
                    ColorGreen = reader.ReadSingle();
                    ColorBlue = reader.ReadSingle();
                    ColorAlpha = reader.ReadSingle();
                    break;
                default:
                    RawValue = reader.ReadBytes((int)DataSize);
                    break;
            }

            // Seeking to dataStart + DataSize keeps the stream aligned whatever the branch read.
            // For example, a texture value with DataSize 8 reads 4 bytes and skips the other 4.
            reader.BaseStream.Position = dataStart + DataSize;
        }

        var fieldCount = reader.ReadUInt32();
        IsShaderConstant = reader.ReadByte();

        if (fieldCount > 0)
        {
            Fields = new List<MaterialField>((int)fieldCount);
            while (fieldCount-- > 0)
            {
                Fields.Add(new MaterialField(reader));
            }
        }
    }
}

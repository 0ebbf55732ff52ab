/*
 * Parses a material modifier record, an id followed by a counted list of material properties, and
 * exposes lookups for a few known property ids. Load fetches the record's bytes from a dat file by
 * id and parses them. It then hands the stream and the data length to
 * RecordReader.VerifyFullyConsumed.
 */
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Ddo.Enums;
using log4net;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CalroZo.Sdk.Common;



public class MaterialModifier
{
    public uint Id { get; private set; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<MaterialProperty> MaterialProperties { get; private set; }

    public MaterialProperty DiffuseMap => GetMaterialProperty(MaterialPropID.DiffuseMap);
    public MaterialProperty UTranslate => GetMaterialProperty(MaterialPropID.UTranslate);
    public MaterialProperty AlphaTestRef => GetMaterialProperty(MaterialPropID.AlphaTestRef);
    public MaterialProperty AlphaBlendPass => GetMaterialProperty(MaterialPropID.AlphaBlendPass);

    /// <summary>
    /// Returns the first property whose id matches. It returns null when none matches or when the
    /// record had no properties.
    /// </summary>
    MaterialProperty GetMaterialProperty(MaterialPropID materialPropertyId)
    {
        return MaterialProperties?.FirstOrDefault(m => m.MaterialPropertyId == (uint)materialPropertyId);
    }

    internal MaterialModifier(BinaryReader reader)
    {
        Id = reader.ReadUInt32();
        var propertyCount = reader.ReadUInt32();
        // A zero count leaves MaterialProperties null rather than empty, which keeps it out of
        // JSON output and is why lookups use ?.
        if (propertyCount > 0)
        {
            MaterialProperties = new List<MaterialProperty>();
            while (propertyCount-- > 0)
            {
                MaterialProperties.Add(new MaterialProperty(reader));
            }
        }
    }

    public static MaterialModifier Load(IDatFile clientGeneral, uint id)
    {
        var data = clientGeneral.GetFileContents(id);
        using var ms = new MemoryStream(data);
        using var br = new BinaryReader(ms);
        var mm = new MaterialModifier(br);
        RecordReader.VerifyFullyConsumed(ms, data.Length, id, nameof(MaterialModifier));
        return mm;
    }
}

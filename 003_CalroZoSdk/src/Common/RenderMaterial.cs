/*
 * Parses a render material record made of an id, modifier properties and a list of layers. It also
 * selects up to three layers that match a pass type and conditions. Load runs the constructor over
 * the whole byte array and then requires the stream to end exactly at the array's length.
 * GetLayers relies on GetLayerIndices, so both return layers in their stored order.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Common;

public class RenderMaterial
{
    public uint Id { get; private set; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public MaterialModifier Properties { get; private set; }
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<MaterialLayer> Layers { get; private set; }

    /// <summary>
    /// The scan runs in list order and stops once three layers match: if layers 1, 2, 3 and 4
    /// match, the result is [1, 2, 3]. Null Layers gives an empty list.
    /// </summary>
    public List<int> GetLayerIndices(uint passType, MaterialConditions conditions)
    {
        List<int> layerIndices = new List<int>(3);

        if (Layers == null)
        {
            return layerIndices;
        }

        for (int i = 0; i < Layers.Count && layerIndices.Count < 3; i++)
        {
            MaterialLayer layer = Layers[i];
            if (layer.PassType == passType && layer.MatchesConditions(conditions))
            {
                layerIndices.Add(i);
            }
        }

        return layerIndices;
    }

    public List<MaterialLayer> GetLayers(uint passType, MaterialConditions conditions)
    {
        List<MaterialLayer> selectedLayers = new List<MaterialLayer>(3);

        // Taking the indices first keeps the same three-layer cap and the same order as
        // GetLayerIndices.
        List<int> layerIndices = GetLayerIndices(passType, conditions);
        foreach (int layerIndex in layerIndices)
        {
            selectedLayers.Add(Layers[layerIndex]);
        }

        return selectedLayers;
    }
    
    internal RenderMaterial(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        Id = reader.ReadUInt32();
        Properties = new MaterialModifier(reader);
        Layers = reader.ReadList<MaterialLayer>(false);
    }
    
    public static RenderMaterial Load(IDatFile clientGeneral, uint id, IPropertyMaster propertyMaster)
    {
        byte[] bytes = clientGeneral.GetFileContents(id);
        using var stream = new MemoryStream(bytes);
        using var reader = new BinaryReader(stream);
        var material = new RenderMaterial(reader, propertyMaster);
        // The check runs after construction, so trailing unread bytes raise an error instead of
        // being ignored.
        RecordReader.VerifyFullyConsumed(stream, bytes.Length, id, "RenderMaterial");
        return material;
    }
}

/*
 * Parses one layer modifier record from a binary reader: a type byte, a stage index, then a
 * payload whose shape depends on the type. UVTransform carries sixteen floats in Transform, while
 * other accepted types carry a fixed count of waveforms, so only one of the two is set and the
 * unset one is left out of JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using 콍;

namespace CalroZo.Sdk.Common;

public class LayerModifier
{
    [JsonConverter(typeof(StringEnumConverter))]
    public LayerModifierType ModifierType { get; private set; }

    public uint StageIndex { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public List<Waveform>? Waveforms { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public float[]? Transform { get; private set; }

    /// <summary>
    /// Number of waveform records that follow each type. For example, UVTransformSRT reads seven.
    /// UVTransform maps to zero because its payload is read as floats instead.
    /// </summary>
    internal static int GetWaveformCount(LayerModifierType type) => type switch
    {
        LayerModifierType.UVTranslate => 2,
        LayerModifierType.UVRotate => 1,
        LayerModifierType.UVScale => 2,
        LayerModifierType.UVTransform => 0,
        LayerModifierType.UVTransformSRT => 7,
        _ => 0
    };

    internal LayerModifier(BinaryReader reader)
    {
        var value = reader.ReadByte();

        // Only raw values 1 through 5 are accepted; any other value stops parsing before the stage
        // index is read.
        if (value is < 1 or > 5)
        {
            throw new InvalidDataException(f.bs.콠쾂() + value + f.bs.콠콶());
        }

        ModifierType = (LayerModifierType)value;
        StageIndex = reader.ReadUInt32();

        if (ModifierType == LayerModifierType.UVTransform)
        {
            Transform = new float[16];
            for (var i = 0; i < Transform.Length; i++)
            {
                Transform[i] = reader.ReadSingle();
            }
        }
        else
        {
            var count = GetWaveformCount(ModifierType);
            Waveforms = new List<Waveform>(count);

            for (var i = 0; i < count; i++)
            {
                Waveforms.Add(new Waveform(reader));
            }
        }
    }
}

/*
 * The wave form the material and particle readers use: the same record WaveFormProperty reads (its
 * ReadValue holds the layout), under the public name those readers give it, and three of them for a
 * vector.
 */
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Internal;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Common;

public class Waveform : IWaveFormProperty
{
    private readonly WaveFormProperty wave = new WaveFormProperty();

    public Waveform()
    {
    }

    public Waveform(BinaryReader reader) => Read(reader);

    internal void Read(BinaryReader reader) => wave.ReadValue<DdoPropertyTypes>(reader, null, null);

    public uint WaveFormType => wave.WaveFormType;
    public float Amplitude => wave.Amplitude;
    public float AmplitudeVelocity => wave.AmplitudeVelocity;
    public float Base => wave.Base;
    public float BaseVelocity => wave.BaseVelocity;
    public float Frequency => wave.Frequency;
    public float FrequencyVelocity => wave.FrequencyVelocity;
    public float[] KeyFrames => wave.KeyFrames;
    public float Phase => wave.Phase;
    public float PhaseVelocity => wave.PhaseVelocity;
    public float Roughness => wave.Roughness;
    public float RoughnessVelocity => wave.RoughnessVelocity;
    public byte UnkBool => wave.UnkBool;
    public float UnkFloat => wave.UnkFloat;
    public uint PropertyId => wave.PropertyId;
    public string PropertyName => wave.PropertyName;
    public byte[] Raw => wave.Raw;
    public uint RawUInt32 => wave.RawUInt32;
    public object Value => wave.Value;
    public string Type => wave.Type;
    public IProperty Clone() => wave.Clone();
}

/// <summary>A wave form read as a material's external property.</summary>
internal class WaveForm : Waveform
{
    internal void ReadExternalProperty<T>(BinaryReader reader, 콧.DatPropertyMaster<T> master, IPropertyCollection collection) where T : Enum => Read(reader);
}

/// <summary>Three wave forms: x, y and z.</summary>
public class WaveformVector3
{
    public WaveformVector3(BinaryReader reader)
    {
        X = new Waveform(reader);
        Y = new Waveform(reader);
        Z = new Waveform(reader);
    }

    public Waveform X { get; }
    public Waveform Y { get; }
    public Waveform Z { get; }
}

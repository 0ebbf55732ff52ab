/*
 * Decodes a waveform property from a binary stream into a set of float parameters, of which only
 * the base value and the waveform type code are written to JSON. Read takes a property id,
 * resolves its name through the reader list and then calls ReadValue. ReadValue reads the type
 * code first and lets it decide how many fields follow. The pointer-based Read and ReadValue
 * overloads defer to the base class.
 */
namespace CalroZo.Sdk.Internal;

using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using CalroZo.Sdk.Properties;

internal class WaveFormProperty : global::콍.켳, IWaveFormProperty
{
	/// <summary>
	/// Type code 1 carries only a base value; every other code adds nine more floats, from
	/// BaseVelocity through RoughnessVelocity.
	/// </summary>
	private const uint WaveFormType_Constant = 1;
	/// <summary>
	/// Type code 10 additionally carries a float, a byte and a counted block of keyframe floats.
	/// </summary>
	private const uint WaveFormType_KeyframesLinear = 10;

	private float amplitude;
	private float amplitudeVelocity;
	private float baseValue;
	private float baseVelocity;
	private float frequency;
	private float frequencyVelocity;
	private float[] keyFrames;
	private float phase;
	private float phaseVelocity;
	private float roughness;
	private float roughnessVelocity;
	private uint waveFormType;
	private byte unkBool;
	private float unkFloat;

	public WaveFormProperty()
	{
	}

	public WaveFormProperty(UInt32 sSLength, byte[] data) : base(sSLength, data)
	{
	}

	public override string Type => PropertyTypeNames.WaveForm;

	/// <summary>
	/// All wave parameters except Base and WaveFormType are kept out of JSON output, and Value
	/// reports null.
	/// </summary>
	[JsonIgnore]
	public float Amplitude { get => amplitude; set => amplitude = value; }
	[JsonIgnore]
	public float AmplitudeVelocity { get => amplitudeVelocity; set => amplitudeVelocity = value; }
	public float Base { get => baseValue; set => baseValue = value; }
	[JsonIgnore]
	public float BaseVelocity { get => baseVelocity; set => baseVelocity = value; }
	[JsonIgnore]
	public float Frequency { get => frequency; set => frequency = value; }
	[JsonIgnore]
	public float FrequencyVelocity { get => frequencyVelocity; set => frequencyVelocity = value; }
	[JsonIgnore]
	public float[] KeyFrames { get => keyFrames; set => keyFrames = value; }
	[JsonIgnore]
	public float Phase { get => phase; set => phase = value; }
	[JsonIgnore]
	public float PhaseVelocity { get => phaseVelocity; set => phaseVelocity = value; }
	[JsonIgnore]
	public float Roughness { get => roughness; set => roughness = value; }
	[JsonIgnore]
	public float RoughnessVelocity { get => roughnessVelocity; set => roughnessVelocity = value; }
	public UInt32 WaveFormType { get => waveFormType; set => waveFormType = value; }
	[JsonIgnore]
	public byte UnkBool { get => unkBool; set => unkBool = value; }
	[JsonIgnore]
	public float UnkFloat { get => unkFloat; set => unkFloat = value; }
	[JsonIgnore]
	public override object Value => null;

	internal override void SetValue(object data)
	{
	}

	public override Properties.IProperty Clone()
	{
		return null;
	}

	public override void Read<T>(BinaryReader br, global::콧.DatPropertyMaster<T> readerList, Properties.IPropertyCollection collection)
	{
		PropertyId = br.ReadUInt32();
		PropertyName = readerList.GetSafePropertyName(PropertyId);
		ReadValue(br, readerList, collection);
	}

	public override void Read<T>(nint src, nuint size, global::콧.DatPropertyMaster<T> readerList, Properties.IPropertyCollection collection)
	{
		base.Read(src, size, readerList, collection);
	}

	public override void ReadValue<T>(nint src, nuint size, global::콧.DatPropertyMaster<T> readerList, Properties.IPropertyCollection collection)
	{
		base.ReadValue(src, size, readerList, collection);
	}

	public override void ReadValue<T>(BinaryReader br, global::콧.DatPropertyMaster<T> readerList, Properties.IPropertyCollection collection)
	{
		waveFormType = br.ReadUInt32();
		Base = br.ReadSingle();
		if (waveFormType != WaveFormType_Constant)
		{
			BaseVelocity = br.ReadSingle();
			Amplitude = br.ReadSingle();
			AmplitudeVelocity = br.ReadSingle();
			Phase = br.ReadSingle();
			PhaseVelocity = br.ReadSingle();
			Frequency = br.ReadSingle();
			FrequencyVelocity = br.ReadSingle();
			Roughness = br.ReadSingle();
			RoughnessVelocity = br.ReadSingle();
			if (waveFormType == WaveFormType_KeyframesLinear)
			{
				UnkFloat = br.ReadSingle();
				UnkBool = br.ReadByte();
				var kfcount = br.ReadUInt32();
				// Each keyframe contributes two floats, and the count is widened to long so a
				// count near uint.MaxValue cannot wrap; for example, 3 keyframes give 6 floats, or
				// 24 bytes.
				long valueCount = (long)kfcount * 2;
				var stream = br.BaseStream;
				if (stream.CanSeek)
				{
					// On seekable streams the byte total is checked against the remaining length
					// before allocating, so a corrupt count throws EndOfStreamException instead of
					// allocating a huge array.
					if (valueCount * sizeof(float) > stream.Length - stream.Position)
						throw new EndOfStreamException();
					KeyFrames = new float[valueCount];
					for (long i = 0; i < valueCount; i++)
					{
						KeyFrames[i] = br.ReadSingle();
					}
				}
				else
				{
					// A non-seekable stream cannot report its remaining length, so values are
					// collected one at a time and a short stream fails at the ReadSingle that runs
					// past its end.
					var values = new List<float>();
					for (long i = 0; i < valueCount; i++)
					{
						values.Add(br.ReadSingle());
					}
					KeyFrames = values.ToArray();
				}
			}
		}
	}
}

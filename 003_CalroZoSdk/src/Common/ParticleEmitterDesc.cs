/*
 * Decodes one particle emitter record from a binary stream into read-only properties that
 * Newtonsoft.Json can serialize. The internal constructor reads every field in a fixed sequence.
 * It hands the same reader to the Waveform, WaveformVector3 and ParticleKeyframeDesc constructors,
 * so each nested value consumes its own bytes and leaves the stream positioned for the next field.
 * Keyframes stay null when the record has none, and Keyframes and Name are left out of the JSON
 * output when null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Numerics;

namespace CalroZo.Sdk.Common
{
    public class ParticleEmitterDesc
    {
		public WaveformVector3 Origin { get; private set; }
		public WaveformVector3 OriginOffset { get; private set; }
		public WaveformVector3 PivotOrigin { get; private set; }
		public uint Shape { get; private set; }
		public uint ParticleShape { get; private set; }
		public float BirthRate { get; private set; }
		public Waveform Velocity { get; private set; }
		public WaveformVector3 Direction { get; private set; }
		public uint EmissionLimit { get; private set; }
		public Waveform Lifespan { get; private set; }
		public Waveform Scale { get; private set; }
		public Waveform MinSpread { get; private set; }
		public Waveform MaxSpread { get; private set; }
		public Waveform ParticleScale { get; private set; }
		public WaveformVector3 Rotation { get; private set; }
		public uint MaxParticles { get; private set; }
		public bool Exploding { get; private set; }
		public bool LockWorldSpaceRotation { get; private set; }
		public Waveform Streak { get; private set; }
		public WaveformVector3 WorldRotation { get; private set; }
		public WaveformVector3 RotationVelocity { get; private set; }
		public uint BlastCount { get; private set; }
		public float StartTime { get; private set; }
		public float TimeLimit { get; private set; }
		public float EmissionDistance { get; private set; }
		public Waveform ParticleSnap { get; private set; }
		public bool InclusiveShape { get; private set; }
		public bool Active { get; private set; }
		public float FadeIn { get; private set; }
		public float FadeOut { get; private set; }
		public bool ConstrainX { get; private set; }
		public bool ConstrainY { get; private set; }
		public bool ConstrainZ { get; private set; }
		public uint NumUFrames { get; private set; }
		public uint NumVFrames { get; private set; }
		public uint FramesPerSec { get; private set; }
		public bool RandomizeStartFrame { get; private set; }
		/// <summary>
		/// Null when the stream's keyframe count is zero, so the list is dropped from JSON rather
		/// than written as an empty array.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public List<ParticleKeyframeDesc> Keyframes { get; private set; }
		/// <summary>
		/// Held as a plain number but written to JSON through HexStringConverter, as BoneType below
		/// is.
		/// </summary>
		[JsonConverter(typeof(HexStringConverter))]
		public uint EntityHoldingLocation { get; private set; }
		[JsonConverter(typeof(HexStringConverter))]
		public uint BoneType { get; private set; }
		public bool StickToBones { get; private set; }
		public bool VelocityFacing { get; private set; }
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string Name { get; private set; }

		/// <summary>
		/// Field order here is the binary layout: each read advances the shared reader, so moving,
		/// adding or removing a read shifts every later field onto the wrong bytes.
		/// </summary>
		internal ParticleEmitterDesc(BinaryReader data)
		{
			Origin = new(data);
			OriginOffset = new(data);
			PivotOrigin = new(data);
			Shape = data.ReadUInt32();
			ParticleShape = data.ReadUInt32();
			BirthRate = data.ReadSingle();
			Velocity = new(data);
			Direction = new(data);
			EmissionLimit = data.ReadUInt32();
			Lifespan = new(data);
			Scale = new(data);
			MinSpread = new(data);
			MaxSpread = new(data);
			ParticleScale = new(data);
			Rotation = new(data);
			MaxParticles = data.ReadUInt32();
			Exploding = data.ReadBoolean();
			LockWorldSpaceRotation = data.ReadBoolean();
			Streak = new(data);
			WorldRotation = new(data);
			RotationVelocity = new(data);
			BlastCount = data.ReadUInt32();
			StartTime = data.ReadSingle();
			TimeLimit = data.ReadSingle();
			EmissionDistance = data.ReadSingle();
			ParticleSnap = new(data);
			InclusiveShape = data.ReadBoolean();
			Active = data.ReadBoolean();
			FadeIn = data.ReadSingle();
			FadeOut = data.ReadSingle();
			ConstrainX = data.ReadBoolean();
			ConstrainY = data.ReadBoolean();
			ConstrainZ = data.ReadBoolean();
			NumUFrames = data.ReadUInt32();
			NumVFrames = data.ReadUInt32();
			FramesPerSec = data.ReadUInt32();
			RandomizeStartFrame = data.ReadBoolean();

			// The keyframe count uses ReadPackedUInt, unlike the fixed 32-bit point count inside
			// each keyframe. A count above int.MaxValue turns negative in the cast below, and the
			// List constructor then throws.
			uint count = data.ReadPackedUInt();
			if (count > 0)
			{
				Keyframes = new((int)count);
				// Post-decrement runs the body exactly count times: with count 3 the test sees 3,
				// 2 and 1, then stops at 0.
				while (count-- > 0)
					Keyframes.Add(new(data));
			}

			EntityHoldingLocation = data.ReadUInt32();
			BoneType = data.ReadUInt32();
			StickToBones = data.ReadBoolean();
			VelocityFacing = data.ReadBoolean();
			// Name is read last, and a null result is omitted from JSON.
			Name = data.ReadDatString();
		}
	}
}

/*
 * Decodes one emitter keyframe from the reader that ParticleEmitterDesc passes in. It reads the
 * scalar fields, then an optional list of points, then a trailing WaveformVector3, always in this
 * fixed order.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Numerics;

namespace CalroZo.Sdk.Common
{
    public class ParticleKeyframeDesc
    {
		public float Time { get; private set; }
		[JsonConverter(typeof(HexStringConverter))]
		public uint KeyFlags { get; private set; }
		public float ScaleX { get; private set; }
		public float ScaleY { get; private set; }
		[JsonConverter(typeof(HexStringConverter))]
		public uint Color { get; private set; }
		public float Mass { get; private set; }
		public uint ControllerType { get; private set; }
		[JsonConverter(typeof(HexStringConverter))]
		public uint PhysicsFlags { get; private set; }
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public List<Vector3> Points { get; private set; }
		public WaveformVector3 Position { get; private set; }
		
		internal ParticleKeyframeDesc(BinaryReader data)
		{
			Time = data.ReadSingle();
			KeyFlags = data.ReadUInt32();
			ScaleX = data.ReadSingle();
			ScaleY = data.ReadSingle();
			Color = data.ReadUInt32();
			Mass = data.ReadSingle();
			ControllerType = data.ReadUInt32();
			PhysicsFlags = data.ReadUInt32();

			// This point count is a fixed 32-bit value, not packed. Zero leaves Points null so
			// JSON omits it, and every point is read before Position.
			uint count = data.ReadUInt32();
			if (count > 0)
			{
				Points = new((int)count);
				while (count-- > 0)
					Points.Add(data.ReadVector());
			}

			Position = new(data);
		}
	}
}

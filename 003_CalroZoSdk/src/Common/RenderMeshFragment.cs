/*
 * Parses one mesh fragment from a binary stream in a fixed order: flags, a counted list of
 * batches, an optional topology block and optional MOPP data, with each optional part gated by
 * boolean bytes. Only the flags, batches and topology are written to JSON.
 */
using Newtonsoft.Json;

namespace CalroZo.Sdk.Common
{
	public class RenderMeshFragment
	{
		public uint Flags { get; private set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public List<RenderMeshBatch> Batches { get; private set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public RenderMeshFragmentTopology Topology { get; private set; }

		[JsonIgnore]
		public MoppData Mopp { get; private set; }

		[JsonIgnore]
		public bool RewoundPrevious { get; private set; }

		public RenderMeshFragment(BinaryReader reader)
		{
			Flags = reader.ReadUInt32();
			// A flags value above 2 triggers a second read that starts one byte past where the
			// first began: read 4 bytes, step back 3, then read 4 again.
			if (Flags > 2)
			{
				reader.BaseStream.Position -= 3;
				RewoundPrevious = true;
				Flags = reader.ReadUInt32();
			}

			uint batchCount = reader.ReadUInt32();
			if (batchCount > 0)
			{
				Batches = new List<RenderMeshBatch>();
				while (batchCount-- > 0)
				{
					Batches.Add(new(reader));
				}
			}

			if (reader.ReadBoolean())
			{
				Topology = new RenderMeshFragmentTopology(reader);
			}

			// Short-circuit evaluation matters here. A false first byte consumes one byte, while a
			// true one consumes a second byte before the MOPP block is parsed.
			if (reader.ReadBoolean() && reader.ReadBoolean())
			{
				Mopp = new MoppData(reader, false);
			}
		}
	}
}

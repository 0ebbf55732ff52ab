/*
 * Loads a texture record by id from a dat file and parses its fixed header followed by its list of
 * surface ids.
 */
using Newtonsoft.Json;
using CalroZo.Sdk.Dat;

namespace CalroZo.Sdk.Common
{
	public class RenderTexture
	{
		public uint Id
		{
			get;
			private set;
		}

		public byte Flags
		{
			get;
			private set;
		}

		public byte IsImposterSheet
		{
			get;
			private set;
		}

		public ushort Unknown
		{
			get;
			private set;
		}

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public List<uint> SurfaceDids
		{
			get;
			private set;
		}

		private RenderTexture(BinaryReader reader)
		{
			Id = reader.ReadUInt32();
			Flags = reader.ReadByte();
			// The surface count is read here, but its ids come only after the 16-bit field. The
			// layout is id (4 bytes), flags (1), count (1), imposter (1), unknown (2), then count
			// × 4 bytes.
			byte surfaceCount = reader.ReadByte();
			IsImposterSheet = reader.ReadByte();
			Unknown = reader.ReadUInt16();
			if (surfaceCount > 0)
			{
				SurfaceDids = new();
				while (surfaceCount-- > 0)
				{
					SurfaceDids.Add(reader.ReadUInt32());
				}
			}
		}

		/// <summary>
		/// Reads the whole file into memory first; the stream and reader are disposed on return,
		/// after parsing has finished.
		/// </summary>
		public static RenderTexture Load(IDatFile clientGeneral, uint id)
		{
			using MemoryStream memoryStream = new(clientGeneral.GetFileContents(id));
			using BinaryReader br = new(memoryStream);
			return new RenderTexture(br);
		}
	}
}

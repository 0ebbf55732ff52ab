/*
 * Parses one cell record in a fixed field order: position, flags, mesh id, a counted list of
 * neighbor entries, an optional index, counted portal and unknown ushort lists, an optional
 * trailing short, and finally a property collection loaded through the supplied PropertyMaster.
 * Each read relies on the previous one having consumed exactly its bytes, so fields cannot be
 * reordered.
 */
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Properties;
using Newtonsoft.Json;

namespace CalroZo.Sdk.Common;

public class Cell
{
	public Position Position { get; private set; }

	[JsonConverter(typeof(HexStringConverter))]
	public uint Flags { get; private set; }

	[JsonConverter(typeof(HexStringConverter))]
	public uint CellMeshId { get; private set; }


	[JsonIgnore]
	public List<CellNeighbor> Neighbors { get; private set; } = new List<CellNeighbor>();

	[JsonConverter(typeof(HexStringConverter))]
	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public ushort? Index { get; private set; }

	public List<ushort> Portals { get; private set; } = new List<ushort>();

	public List<ushort> Unknown { get; private set; } = new List<ushort>();

	public ushort UnknownShort { get; private set; } = 0;

	public IPropertyCollection Properties { get; private set; }

	internal Cell(BinaryReader reader, PropertyMaster propertyMaster)
	{
		Position = new Position(reader);
		Flags = reader.ReadUInt32();
		CellMeshId = reader.ReadUInt32();

		uint neighborCount = reader.ReadUInt32();
		for (int i = 0; i < neighborCount; i++)
		{
			Neighbors.Add(new CellNeighbor(reader));
		}

		// An empty neighbor list becomes null; the property is ignored by JSON either way.
		if (Neighbors.Count == 0)
			Neighbors = null;

		// Flag bit 0x20 gates two reads at different offsets: this index before the portal list,
		// and UnknownShort after the Unknown list.
		if ((Flags & 0x00000020) > 0)
		{
			Index = reader.ReadUInt16();
		}

		uint portalsCount = reader.ReadUInt32();
		for (int i = 0; i < portalsCount; i++)
		{
			Portals.Add(reader.ReadUInt16());
		}

		// Empty portal lists become null, whereas Unknown below stays an empty list when its count
		// is zero.
		if (Portals.Count == 0)
			Portals = null;

		uint unknownCount = reader.ReadUInt32();
		for (int i = 0; i < unknownCount; i++)
		{
			Unknown.Add(reader.ReadUInt16());
		}

		if ((Flags & 0x00000020) > 0)
		{
			UnknownShort = reader.ReadUInt16();
		}

		Properties = propertyMaster.LoadProperties(reader);
	}
}

/*
 * Loads a scriptlet: a byte-counted list of script nodes followed by a list of uint ids.
 */
using CalroZo.Sdk.Dat;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Common
{
	public class Scriptlet
	{
		public uint Id
		{
			get;
			private set;
		}

		public List<ScriptNode> Nodes
		{
			get;
			private set;
		} = [];

		public List<uint> Dids
		{
			get;
			private set;
		}

		public Scriptlet(uint id, BinaryReader reader, IPropertyMaster propertyMaster)
		{
			Id = id;

			// The count is one byte, so there are at most 255 nodes. An unrecognised node type
			// adds a null entry to the list.
			byte nodeCount = reader.ReadByte();
			while (nodeCount-- > 0)
			{
				Nodes.Add(ScriptNode.Load(reader, propertyMaster));
			}

			Dids = reader.ReadList<uint>(reader.ReadUInt32, true);
		}

		public static Scriptlet Load(IDatFile clientGameLogic, uint id, IPropertyMaster propertyMaster)
		{
			// Only ids whose byte at index 3 is 0x0C are read, for example 0x0C000123 on a
			// little-endian machine. Any other id returns null without opening the file.
			if (BitConverter.GetBytes(id)[3] != 0xC) return null;
			using MemoryStream memoryStream = new(clientGameLogic.GetFileContents(id));
			using BinaryReader br = new(memoryStream);

			return new Scriptlet(id, br, propertyMaster);
		}
	}
}

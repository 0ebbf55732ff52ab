/*
 * Parses a script table from a game-logic dat file into its id, include list and three int-keyed
 * tables of script nodes, property sets and id lists. Load screens the id and hands a reader over
 * the file bytes to the constructor, which reads the fields strictly in stream order.
 */
using CalroZo.Sdk.Properties;
using CalroZo.Sdk.Dat;
using Newtonsoft.Json;

namespace CalroZo.Sdk.Common;

public class ScriptTable
{
    [JsonConverter(typeof(HexStringConverter))]
    public uint Id { get; private set; }
    public List<uint> Includes { get; private set; } = [];
    public Dictionary<int, List<ScriptNode>> Scripts { get; private set; } = [];
    public Dictionary<int, IEnumerable<IProperty>> Properties { get; private set; } = [];
    public Dictionary<int, List<int>> Dids { get; private set; } = [];

    public static ScriptTable Load(IDatFile clientGameLogic, uint id, IPropertyMaster propertyMaster)
    {
        // BitConverter uses the host byte order, so on little-endian hosts index 3 is the id's
        // most significant byte. Any other value there makes Load return null rather than throw.
        var isScript = BitConverter.GetBytes(id)[3] == 0x07;
        if (!isScript)
            return null;

        using var stream = new MemoryStream(clientGameLogic.GetFileContents(id));
        using var reader = new BinaryReader(stream);
        return new ScriptTable(id, reader, propertyMaster);
    }

    internal ScriptTable(uint id, BinaryReader reader, IPropertyMaster propertyMaster)
    {
        Id = id;

        Console.WriteLine($"{Color.Yellow}Reading ScriptTable {id:X}{Color.Reset}");

        var unknown0X00 = reader.ReadUInt32();

        Includes = reader.ReadList(reader.ReadUInt32);

        Scripts = reader.ReadHashTable(reader.ReadInt32, ReadScripts, propertyMaster);

        Properties = reader.ReadHashTable(reader.ReadInt32, ReadProperties, propertyMaster);

        Dids = reader.ReadHashTable(reader.ReadInt32, reader.ReadUnpackedIntList);
    }

    internal List<ScriptNode> ReadScripts(BinaryReader reader, IPropertyMaster propertyMaster) =>
        reader.ReadList(ScriptNode.Load, propertyMaster);

    /// <summary>
    /// Requires propertyMaster to be a GameMasterPropertyMaster: with the as cast, any other type
    /// yields null and the Read call then throws.
    /// </summary>
    internal IEnumerable<IProperty> ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster) =>
        (propertyMaster as GameMasterPropertyMaster).Read(reader).Properties;
}

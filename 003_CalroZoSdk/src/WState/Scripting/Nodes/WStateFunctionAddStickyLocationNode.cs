/*
 * Script node with type id 21 that reads four property ids and then 16 raw bytes from the same
 * reader: a boolean, a 4-byte float, another boolean and ten bytes kept unparsed in Unknown, which
 * Newtonsoft.Json writes through HexStringConverter.
 */
using Newtonsoft.Json;

using CalroZo.Sdk;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStateFunctionAddStickyLocationNode(BinaryReader reader, IPropertyMaster propertyMaster) : ScriptNode(reader, propertyMaster)
{
    public override byte TypeId => 21;

    public bool IsStickyLocationEnabled { get; private set; }

    public float IsExecutionCountEnabled { get; private set; }

    public bool IsSearchRadiusEnabled { get; private set; }

    [JsonConverter(typeof(HexStringConverter))]
    public byte[] Unknown { get; private set; }

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(176, reader);
        ReadProperty(177, reader);
        ReadProperty(178, reader);
        ReadProperty(1234, reader);
        IsStickyLocationEnabled = reader.ReadBoolean();
        IsExecutionCountEnabled = reader.ReadSingle();
        IsSearchRadiusEnabled = reader.ReadBoolean();
        // ReadBytes returns a shorter array rather than throwing if the stream ends early.
        Unknown = reader.ReadBytes(10);
    }
}

/*
 * Script node with type id 11 that reads thirty-six property ids in one fixed sequence. It opens
 * with 123 to 129, with 1146 placed between 127 and 128, then jumps through ids in the 1000s and
 * 2000s with no numeric pattern.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStatePopupWebsiteNode(BinaryReader reader, IPropertyMaster propertyMaster)
    : ScriptNode(reader, propertyMaster)
{
    public override byte TypeId => 11;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        // The list is positional: each call's place in it, not its id value, decides when that
        // property is read. Inserting or reordering lines therefore changes what every later call
        // reads.
        ReadProperty(123, reader);
        ReadProperty(124, reader);
        ReadProperty(125, reader);
        ReadProperty(126, reader);
        ReadProperty(127, reader);
        ReadProperty(1146, reader);
        ReadProperty(128, reader);
        ReadProperty(129, reader);
        ReadProperty(2341, reader);
        ReadProperty(1097, reader);
        ReadProperty(2177, reader);
        ReadProperty(2083, reader);
        ReadProperty(2095, reader);
        ReadProperty(2384, reader);
        ReadProperty(2367, reader);
        ReadProperty(2379, reader);
        ReadProperty(2338, reader);
        ReadProperty(2353, reader);
        ReadProperty(1115, reader);
        ReadProperty(1141, reader);
        ReadProperty(1119, reader);
        ReadProperty(1144, reader);
        ReadProperty(1218, reader);
        ReadProperty(1729, reader);
        ReadProperty(1897, reader);
        ReadProperty(2168, reader);
        ReadProperty(1727, reader);
        ReadProperty(1726, reader);
        ReadProperty(1725, reader);
        ReadProperty(1724, reader);
        ReadProperty(2357, reader);
        ReadProperty(1899, reader);
        ReadProperty(1728, reader);
        ReadProperty(1730, reader);
        ReadProperty(1901, reader);
        ReadProperty(2300, reader);
    }
}

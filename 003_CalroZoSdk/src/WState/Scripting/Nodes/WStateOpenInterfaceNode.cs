/*
 * Script node with type id 14 whose property block is the consecutive ids 144 through 151 followed
 * by 2161. That makes nine reads in all, taken from the shared reader in exactly that order.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStateOpenInterfaceNode(BinaryReader reader, IPropertyMaster propertyMaster)
    : ScriptNode(reader, propertyMaster)
{
    public override byte TypeId => 14;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(144, reader);
        ReadProperty(145, reader);
        ReadProperty(146, reader);
        ReadProperty(147, reader);
        ReadProperty(148, reader);
        ReadProperty(149, reader);
        ReadProperty(150, reader);
        ReadProperty(151, reader);
        ReadProperty(2161, reader);
    }
}

/*
 * Script node with type id 6 that reads four property ids from the shared reader, 101 to 103 and
 * then 648, in that order.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStateOpenFormNode(BinaryReader reader, IPropertyMaster propertyMaster)
    : ScriptNode(reader, propertyMaster)
{
    public override byte TypeId => 6;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(101, reader);
        ReadProperty(102, reader);
        ReadProperty(103, reader);
        ReadProperty(648, reader);
    }
}

/*
 * Script node with type id 10 that reads the three consecutive property ids 120, 121 and 122, in
 * that order.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStatePlayTimeLapseSoundNode(BinaryReader reader, IPropertyMaster propertyMaster)
    : ScriptNode(reader, propertyMaster)
{
    public override byte TypeId => 10;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(120, reader);
        ReadProperty(121, reader);
        ReadProperty(122, reader);
    }
}

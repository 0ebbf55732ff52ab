/*
 * Script node with type id 35 whose property block is three ids, 785, 1022 and 1081, read in that
 * order from the shared reader.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStateCallRandomSceneNode(BinaryReader reader, IPropertyMaster propertyMaster) 
    : ScriptNode(reader, propertyMaster)
{
    public override byte TypeId => 35;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(785, reader);
        ReadProperty(1022, reader);
        ReadProperty(1081, reader);
    }
}

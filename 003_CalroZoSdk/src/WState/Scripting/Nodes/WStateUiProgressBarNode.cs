/*
 * Script node with type id 61 that reads each of the eight ids 1339 to 1346 once. They are not in
 * numeric order: the sequence starts with 1342 and ends with 1344.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStateUiProgressBarNode(BinaryReader reader, IPropertyMaster propertyMaster) 
    : ScriptNode(reader, propertyMaster)
{
    public override byte TypeId => 61;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(1342, reader);
        ReadProperty(1343, reader);
        ReadProperty(1346, reader);
        ReadProperty(1341, reader);
        ReadProperty(1339, reader);
        ReadProperty(1345, reader);
        ReadProperty(1340, reader);
        ReadProperty(1344, reader);
    }
}

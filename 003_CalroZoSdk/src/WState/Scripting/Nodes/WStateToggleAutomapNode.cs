/*
 * Script node with type id 5 whose ReadProperties override is empty, so it reads no properties of
 * its own.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStateToggleAutomapNode(BinaryReader reader, IPropertyMaster propertyMaster)
    : ScriptNode(reader, propertyMaster)
{
    public override byte TypeId => 5;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
    }
}

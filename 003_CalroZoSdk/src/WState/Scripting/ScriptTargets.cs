/*
 * Two more script targets, declared in the WState.Scripting namespace rather than its Nodes
 * sub-namespace. Type 1 reads property 188 and type 12 reads property 1061, each as its only
 * property.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting;

internal class WStateType1Target(BinaryReader reader, int index, IPropertyMaster propertyMaster)
    : ScriptTarget(reader, index, propertyMaster)
{
    public override byte TypeId => 1;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(188, reader);
    }
}

internal class WStateType12Target(BinaryReader reader, int index, IPropertyMaster propertyMaster)
    : ScriptTarget(reader, index, propertyMaster)
{
    public override byte TypeId => 12;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(1061, reader);
    }
}

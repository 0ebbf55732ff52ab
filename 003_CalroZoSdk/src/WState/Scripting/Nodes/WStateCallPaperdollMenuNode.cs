/*
 * Script node with type id 43 built on the shape-painting base: the base's seven shared properties
 * are read first, then ids 901 and 910.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStateCallPaperdollMenuNode(BinaryReader reader, IPropertyMaster propertyMaster)
    : WStateMonacoPaintShapeBaseNode(reader, propertyMaster)
{
    public override byte TypeId => 43;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        base.ReadProperties(reader, propertyMaster);
        ReadProperty(901, reader);
        ReadProperty(910, reader);
    }
}

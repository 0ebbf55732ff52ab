/*
 * Script node with type id 30 that reads eighteen property ids in the listed order, which is not
 * numeric: for example, 1015 sits between 565 and 566, and 2622 comes last. Any change to this
 * list changes the read sequence for every later id.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStateMonacoButtonLegacyNode(BinaryReader reader, IPropertyMaster propertyMaster)
    : ScriptNode(reader, propertyMaster)
{
    public override byte TypeId => 30;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(564, reader);
        ReadProperty(565, reader);
        ReadProperty(1015, reader);
        ReadProperty(566, reader);
        ReadProperty(567, reader);
        ReadProperty(568, reader);
        ReadProperty(1891, reader);
        ReadProperty(646, reader);
        ReadProperty(1546, reader);
        ReadProperty(1013, reader);
        ReadProperty(1284, reader);
        ReadProperty(1283, reader);
        ReadProperty(1279, reader);
        ReadProperty(2006, reader);
        ReadProperty(1280, reader);
        ReadProperty(1629, reader);
        ReadProperty(1630, reader);
        ReadProperty(2622, reader);
    }
}

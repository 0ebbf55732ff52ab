/*
 * Script target with type id 11 that reads the single property id 1060. It also declares three
 * sort settings, two int and one byte, whose setters are private to the class.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStateSetInventorySortMenuFlagsNode(BinaryReader reader, int index, IPropertyMaster propertyMaster)
    : ScriptTarget(reader, index, propertyMaster)
{
    public override byte TypeId => 11;

    public int InventorySortSubmenu { get; private set; }

    public int InventorySortOptionIndex { get; private set; }

    public byte InventorySortDirection { get; private set; }

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(1060, reader);
    }
}

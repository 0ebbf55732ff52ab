/*
 * Defines a shared base for shape-painting script nodes and two concrete nodes built on it. The
 * abstract base reads seven common property ids. Each subclass calls the base first and then reads
 * its own ids, so the common block always comes before the subclass block. WStateMonacoDrawNode,
 * type id 62, adds four ids, and WStateMonacoPaintRectangleNode, type id 69, adds fourteen.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal abstract class WStateMonacoPaintShapeBaseNode(BinaryReader reader, IPropertyMaster propertyMaster)
    : ScriptNode(reader, propertyMaster)
{
    /// <summary>
    /// The seven ids are read in this fixed, non-numeric order against one reader, and subclasses
    /// rely on this block coming first.
    /// </summary>
    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(1078, reader);
        ReadProperty(902, reader);
        ReadProperty(911, reader);
        ReadProperty(909, reader);
        ReadProperty(903, reader);
        ReadProperty(914, reader);
        ReadProperty(1417, reader);
    }
}

internal class WStateMonacoDrawNode(BinaryReader reader, IPropertyMaster propertyMaster)
    : WStateMonacoPaintShapeBaseNode(reader, propertyMaster)
{
    public override byte TypeId => 62;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        // Must stay first so the shared properties are read before the ones below.
        base.ReadProperties(reader, propertyMaster);

        ReadProperty(1413, reader);
        ReadProperty(1415, reader);
        ReadProperty(1414, reader);
        ReadProperty(1416, reader);
    }
}

internal class WStateMonacoPaintRectangleNode(BinaryReader reader, IPropertyMaster propertyMaster)
    : WStateMonacoPaintShapeBaseNode(reader, propertyMaster)
{
    public override byte TypeId => 69;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        base.ReadProperties(reader, propertyMaster);

        ReadProperty(2620, reader);
        ReadProperty(2602, reader);
        ReadProperty(2608, reader);
        ReadProperty(2594, reader);
        ReadProperty(2609, reader);
        ReadProperty(2607, reader);
        ReadProperty(2598, reader);
        ReadProperty(2592, reader);
        ReadProperty(2605, reader);
        ReadProperty(2604, reader);
        ReadProperty(2600, reader);
        ReadProperty(2606, reader);
        ReadProperty(2597, reader);
        ReadProperty(2603, reader);
    }
}

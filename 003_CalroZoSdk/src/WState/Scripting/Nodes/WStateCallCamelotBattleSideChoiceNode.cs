/*
 * Script node with type id 18 that reads eighteen property ids in a fixed order from the shared
 * reader. The order mixes low ids such as 165 to 173 with higher ones up to 2285, so the sequence
 * must be edited as a list and not sorted.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStateCallCamelotBattleSideChoiceNode(BinaryReader reader, IPropertyMaster propertyMaster)
    : ScriptNode(reader, propertyMaster)
{
    public override byte TypeId => 18;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(168, reader);
        ReadProperty(165, reader);
        ReadProperty(167, reader);
        ReadProperty(170, reader);
        ReadProperty(171, reader);
        ReadProperty(169, reader);
        ReadProperty(1126, reader);
        ReadProperty(172, reader);
        ReadProperty(173, reader);
        ReadProperty(1450, reader);
        ReadProperty(1449, reader);
        ReadProperty(2110, reader);
        ReadProperty(745, reader);
        ReadProperty(1378, reader);
        ReadProperty(1084, reader);
        ReadProperty(1451, reader);
        ReadProperty(1322, reader);
        ReadProperty(2285, reader);

    }
}

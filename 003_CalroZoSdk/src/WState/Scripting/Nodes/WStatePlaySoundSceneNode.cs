/*
 * Script node with type id 52. It first obtains a sound entry multiplier from the property master
 * and stores it in Properties under its own PropertyId, then reads four ids.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStatePlaySoundSceneNode(BinaryReader reader, IPropertyMaster propertyMaster) : ScriptNode(reader, propertyMaster)
{
    public override byte TypeId => 52;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        var multiplierBase = propertyMaster.ReadSoundEntryMultiplier(reader);

        Properties.Add(multiplierBase.PropertyId, multiplierBase);

        ReadProperty(1200, reader);
        ReadProperty(1338, reader);
        ReadProperty(1202, reader);
        ReadProperty(1295, reader);
    }
}

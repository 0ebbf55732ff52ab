/*
 * Script node with type id 53 that reads forty-one property ids in one fixed sequence. Most lie
 * between 1211 and 1267 but are interleaved out of numeric order, with 1426, 1427, 1687, 1688 and
 * the final 1902 and 1903 mixed in.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStateSceneTransitionNode(BinaryReader reader, IPropertyMaster propertyMaster)
    : ScriptNode(reader, propertyMaster)
{
    public override byte TypeId => 53;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        // The sequence has no numeric order, so match a property to its position by the line it
        // sits on; moving a line changes when that id is read.
        ReadProperty(1241, reader);
        ReadProperty(1267, reader);
        ReadProperty(1427, reader);
        ReadProperty(1426, reader);
        ReadProperty(1253, reader);
        ReadProperty(1220, reader);
        ReadProperty(1250, reader);
        ReadProperty(1232, reader);
        ReadProperty(1260, reader);
        ReadProperty(1219, reader);
        ReadProperty(1244, reader);
        ReadProperty(1223, reader);
        ReadProperty(1263, reader);
        ReadProperty(1255, reader);
        ReadProperty(1227, reader);
        ReadProperty(1247, reader);
        ReadProperty(1236, reader);
        ReadProperty(1258, reader);
        ReadProperty(1240, reader);
        ReadProperty(1252, reader);
        ReadProperty(1239, reader);
        ReadProperty(1214, reader);
        ReadProperty(1266, reader);
        ReadProperty(1242, reader);
        ReadProperty(1257, reader);
        ReadProperty(1688, reader);
        ReadProperty(1249, reader);
        ReadProperty(1248, reader);
        ReadProperty(1246, reader);
        ReadProperty(1687, reader);
        ReadProperty(1212, reader);
        ReadProperty(1211, reader);
        ReadProperty(1251, reader);
        ReadProperty(1237, reader);
        ReadProperty(1259, reader);
        ReadProperty(1217, reader);
        ReadProperty(1225, reader);
        ReadProperty(1222, reader);
        ReadProperty(1254, reader);
        // 1902 and 1903 close the sequence after the 12xx run.
        ReadProperty(1902, reader);
        ReadProperty(1903, reader);
    }
}

/*
 * Script target with type id 4 that adds nothing else and keeps the inherited ReadProperties.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStateProjectileWeaponNode(BinaryReader reader, int index, IPropertyMaster propertyMaster)
    : ScriptTarget(reader, index, propertyMaster)
{
    public override byte TypeId => 4;
}

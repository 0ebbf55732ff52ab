/*
 * Declares script targets, each a ScriptTarget subclass identified by a TypeId byte. Where a
 * target overrides ReadProperties, it reads a fixed sequence of property ids from the shared
 * reader. Types 13, 8, 10, 2, 7, 15, 5 and 9 take between one and four read steps, and types 8 and
 * 10 place an unnamed property step among their ids. Types 14 and 6 only set their TypeId and keep
 * the inherited reading logic.
 */
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Properties;

namespace WState.Scripting.Nodes;

internal class WStateType13Target(BinaryReader reader, int index, IPropertyMaster propertyMaster)
    : ScriptTarget(reader, index, propertyMaster)
{
    public override byte TypeId => 13;

    /// <summary>
    /// The order of the calls, not the numeric order of the ids, is what this target follows, and
    /// the same holds for every target below.
    /// </summary>
    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(1064, reader);
        ReadProperty(1066, reader);
        ReadProperty(1063, reader);
        ReadProperty(1065, reader);
    }
}

internal class WStateType8Target(BinaryReader reader, int index, IPropertyMaster propertyMaster)
    : ScriptTarget(reader, index, propertyMaster)
{
    public override byte TypeId => 8;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(1054, reader);
        // An unnamed property step sits between 1054 and 1055 in the read sequence.
        ReadUnknownProperty(reader);
        ReadProperty(1055, reader);
    }
}

internal class WStateType10Target(BinaryReader reader, int index, IPropertyMaster propertyMaster)
    : ScriptTarget(reader, index, propertyMaster)
{
    public override byte TypeId => 10;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(1057, reader);
        ReadProperty(1059, reader);
        // Here the unnamed step comes third, after 1057 and 1059 and before 1058.
        ReadUnknownProperty(reader);
        ReadProperty(1058, reader);
    }
}

internal class WStateType2Target(BinaryReader reader, int index, IPropertyMaster propertyMaster)
    : ScriptTarget(reader, index, propertyMaster)
{
    public override byte TypeId => 2;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(189, reader);
    }
}

internal class WStateType7Target(BinaryReader reader, int index, IPropertyMaster propertyMaster)
    : ScriptTarget(reader, index, propertyMaster)
{
    public override byte TypeId => 7;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(1053, reader);
    }
}

internal class WStateType15Target(BinaryReader reader, int index, IPropertyMaster propertyMaster)
    : ScriptTarget(reader, index, propertyMaster)
{
    public override byte TypeId => 15;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(196, reader);
    }
}

internal class WStateType5Target(BinaryReader reader, int index, IPropertyMaster propertyMaster)
    : ScriptTarget(reader, index, propertyMaster)
{
    public override byte TypeId => 5;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(754, reader);
    }
}

internal class WStateType9Target(BinaryReader reader, int index, IPropertyMaster propertyMaster)
    : ScriptTarget(reader, index, propertyMaster)
{
    public override byte TypeId => 9;

    protected override void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster)
    {
        ReadProperty(1056, reader);
    }
}

/// <summary>
/// Declares only its TypeId and does not override ReadProperties, so the ScriptTarget behaviour
/// applies as it is.
/// </summary>
internal class WStateType14Target(BinaryReader reader, int index, IPropertyMaster propertyMaster)
    : ScriptTarget(reader, index, propertyMaster)
{
    public override byte TypeId => 14;
}

/// <summary>
/// Like type 14, this target sets just TypeId 6 and keeps the inherited reading.
/// </summary>
internal class WStateType6Target(BinaryReader reader, int index, IPropertyMaster propertyMaster)
    : ScriptTarget(reader, index, propertyMaster)
{
    public override byte TypeId => 6;
}

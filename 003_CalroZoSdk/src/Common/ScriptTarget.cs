/*
 * Base for typed script targets read from a binary stream. Load reads a one-byte type code and
 * builds the matching subclass, and an unrecognised code throws InvalidDataException. The shared
 * constructor first stores the property master, then lets the subclass read its own properties
 * through the virtual ReadProperties hook, and last reads the list of target ports. Each
 * subclass's data must therefore come before the ports in the stream. Subclasses fill Properties
 * through the two protected helpers.
 */
using CalroZo.Sdk.Properties;
using WhenCreate = WState.Scripting.WStateType1Target;
using SinceCreated = WState.Scripting.WStateType12Target;
using TimeOffset = WState.Scripting.Nodes.WStateType2Target;
using IfProperty = WState.Scripting.Nodes.WStateType5Target;
using ActiveEntities = WState.Scripting.Nodes.WStateType6Target;
using TimeFrequency = WState.Scripting.Nodes.WStateType7Target;
using Entity = WState.Scripting.Nodes.WStateType8Target;
using TimeSince = WState.Scripting.Nodes.WStateType9Target;
using ActiveDuring = WState.Scripting.Nodes.WStateType10Target;
using Property = WState.Scripting.Nodes.WStateType13Target;
using Unknown0x0E = WState.Scripting.Nodes.WStateType14Target;
using Unknown0x0F = WState.Scripting.Nodes.WStateType15Target;

namespace CalroZo.Sdk.Common;

public abstract class ScriptTarget
{
    private IPropertyMaster propertyMaster;

    public abstract byte TypeId { get; }

    /// <summary>
    /// Casts the subclass's TypeId to ScriptTargetType, so a value with no matching enum member
    /// prints as its number.
    /// </summary>
    public string Type => ((ScriptTargetType)TypeId).ToString();

    public Dictionary<uint, IProperty> Properties { get; protected set; } = [];

    public List<TargetPort> Targets { get; private set; }

    public ScriptTarget(BinaryReader reader, int scriptNodeType, IPropertyMaster propertyMaster)
    {
        Console.WriteLine($"{Color.Yellow}Reading {Type} at {reader.BaseStream.Position:x}{Color.Reset}");
        // Set before ReadProperties runs, because both helper readers use this field rather than a
        // parameter.
        this.propertyMaster = propertyMaster;
        // Called from the base constructor, so an override runs before the subclass's own
        // constructor body and can rely only on the reader and what is already set here.
        ReadProperties(reader, propertyMaster);
        Targets = TargetPort.LoadList(reader, scriptNodeType, propertyMaster, true);
    }

    protected void ReadUnknownProperty(BinaryReader reader)
    {
        // The key comes from the property read from the stream, so Properties.Add throws if two
        // reads yield the same id. A null result adds nothing.
        var property = (propertyMaster as GameMasterPropertyMaster).ReadSingle(reader);
        if (property != null)
            Properties.Add(property.PropertyId, property);
    }

    protected void ReadProperty(uint propertyId, BinaryReader reader)
    {
        // Here the caller supplies the id, which also becomes the dictionary key, and a duplicate
        // id throws in Add.
        var property = (propertyMaster as GameMasterPropertyMaster).ReadSingle(reader, propertyId);
        if (property != null)
            Properties.Add(propertyId, property);
    }

    protected virtual void ReadProperties(BinaryReader reader, IPropertyMaster propertyMaster) { }

    public static ScriptTarget Load(BinaryReader reader, int scriptNodeType, IPropertyMaster propertyMaster)
    {
        var type = reader.ReadByte();
        switch (type)
        {
            case 0x01: return new WhenCreate(reader, scriptNodeType, propertyMaster);
            case 0x0C: return new SinceCreated(reader, scriptNodeType, propertyMaster);

            case 0x0D: return new Property(reader, scriptNodeType, propertyMaster);
            case 0x08: return new Entity(reader, scriptNodeType, propertyMaster);
            case 0x0A: return new ActiveDuring(reader, scriptNodeType, propertyMaster);
            case 0x04: return new TimeInterval(reader, scriptNodeType, propertyMaster);
            case 0x02: return new TimeOffset(reader, scriptNodeType, propertyMaster);
            case 0x07: return new TimeFrequency(reader, scriptNodeType, propertyMaster);
            case 0x0F: return new Unknown0x0F(reader, scriptNodeType, propertyMaster);
            case 0x05: return new IfProperty(reader, scriptNodeType, propertyMaster);
            case 0x09: return new TimeSince(reader, scriptNodeType, propertyMaster);
            case 0x0B: return new WhileProperty(reader, scriptNodeType, propertyMaster);
            case 0x0E: return new Unknown0x0E(reader, scriptNodeType, propertyMaster);
            case 0x06: return new ActiveEntities(reader, scriptNodeType, propertyMaster);
            default:
                throw new InvalidDataException($"Unknown script target type: 0x{type:X2}");
        }
    }
}

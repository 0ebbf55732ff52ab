/*
 * Declares two plain data holders for switch values and transitions. They read nothing themselves,
 * and their internal setters mean only code in this assembly fills them.
 */
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Common;

public class SwitchValueData
{
    /// <summary>
    /// Exposed as read-only lists, so outside callers cannot add or remove items.
    /// </summary>
    public IReadOnlyList<IProperty> Properties { get; internal set; }    
    public IReadOnlyList<uint> Ints { get; internal set; }
    public uint Operator { get; internal set; }
    public float OperatorUnknown1 { get; internal set; }
    public float OperatorUnknown2 { get; internal set; }
}

public class SwitchTransitionData
{
    public IProperty Property1 { get; internal set; }
    public IProperty Property2 { get; internal set; }
    public byte Bool1 { get; internal set; }
    public byte Bool2 { get; internal set; }
    public float Float1 { get; internal set; }
    public byte Bool3 { get; internal set; }
    public float Float2 { get; internal set; }
    public float Float3 { get; internal set; }
    public float Float4 { get; internal set; }
}

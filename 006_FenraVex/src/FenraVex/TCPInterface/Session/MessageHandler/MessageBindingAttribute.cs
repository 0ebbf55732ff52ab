/*
 * Declares on a handler class the group and id it serves, plus flags, an optional marker and a
 * kind. MessageHandlerBinder copies the group, id, flags and optional status into its table.
 */
using System;

namespace FenraVex.TCPInterface.Session.MessageHandler;

/// <summary>
/// Inherited is false, so a derived handler class needs its own attribute.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
class MessageBindingAttribute : Attribute
{
    private readonly ushort _group;
    private readonly ushort _id;
    private readonly ulong _flags;
    private readonly bool _isOptional;
    private readonly MessageKind _kind;

    public MessageBindingAttribute(ushort group, ushort id, ulong flags, bool isOptional = false, MessageKind kind = MessageKind.Default)
    {
        _group = group;
        _id = id;
        _flags = flags;
        _isOptional = isOptional;
        _kind = kind;
    }

    public ushort Group => _group;

    public ushort Id => _id;

    public ulong Flags => _flags;

    public bool IsOptional => _isOptional;

    public MessageKind Kind => _kind;
}

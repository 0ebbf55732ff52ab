/*
 * Scans an assembly for handler types that carry MessageBindingAttribute and builds a
 * MessageHandlerTable keyed by group and id. Each binding holds a factory that creates a new
 * handler and attaches it to the listener passed in, so handlers are built each time the factory
 * is called rather than during binding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CalroZo.Sdk;
using CalroZo.Sdk.Common;

namespace FenraVex.TCPInterface.Session.MessageHandler;

sealed class AssemblyMessageHandlerBinding
{
    private readonly Type _handlerType;
    private readonly MessageHandlerFactory _createHandler;
    private readonly ulong _flags;
    private readonly bool _isOptional;

    public AssemblyMessageHandlerBinding(Type handlerType, MessageHandlerFactory createHandler, ulong flags, bool isOptional = false)
    {
        _handlerType = handlerType;
        _createHandler = createHandler;
        _flags = flags;
        _isOptional = isOptional;
    }

    public Type HandlerType => _handlerType;

    public MessageHandlerFactory CreateHandler => _createHandler;

    public ulong Flags => _flags;

    public bool IsOptional => _isOptional;
}

static class MessageHandlerBinder
{
    /// <summary>Collects every handler type of the assembly that carries a <see cref="MessageBindingAttribute"/>.</summary>
    public static MessageHandlerTable Bind(Assembly assembly)
    {
        var table = new MessageHandlerTable();
        foreach (Type type in GetLoadableTypes(assembly))
        {
            // A type must implement IFenraVexMessageHandler and, as checked in CreateFactory, also
            // derive from MessageHandlerBase and not be abstract. Types failing either check are
            // skipped without error.
            if (!typeof(IFenraVexMessageHandler).IsAssignableFrom(type))
                continue;

            MessageBindingAttribute attribute = type.GetCustomAttribute<MessageBindingAttribute>();
            if (attribute == null)
                continue;

            MessageHandlerFactory factory = CreateFactory(type);
            if (factory != null)
                table.Add(attribute.Group, attribute.Id, new AssemblyMessageHandlerBinding(type, factory, attribute.Flags, attribute.IsOptional));
        }
        return table;
    }

    private static IEnumerable<Type> GetLoadableTypes(Assembly assembly)
    {
        try
        {
            return assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException ex)
        {
            // When some types fail to load, the types that did load are still scanned.
            return ex.Types.Where(t => t != null);
        }
    }

    private static MessageHandlerFactory CreateFactory(Type type)
    {
        if (!typeof(MessageHandlerBase).IsAssignableFrom(type) || type.IsAbstract)
            return null;

        return listener =>
        {
            // Needs a public parameterless constructor. Without one, the error surfaces when the
            // factory is called, not during Bind.
            var handler = (MessageHandlerBase)Activator.CreateInstance(type);
            handler.Attach(listener);
            return handler;
        };
    }
}

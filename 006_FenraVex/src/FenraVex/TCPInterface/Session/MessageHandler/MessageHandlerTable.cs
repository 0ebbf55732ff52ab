/*
 * Stores one binding per group and id pair, packed into a uint key with the group in the upper 16
 * bits, so group 4 and id 1 give 0x00040001.
 */
using System.Collections.Generic;

namespace FenraVex.TCPInterface.Session.MessageHandler;

sealed class MessageHandlerTable
{
    private readonly Dictionary<uint, AssemblyMessageHandlerBinding> _bindings = new Dictionary<uint, AssemblyMessageHandlerBinding>();

    public int Count => _bindings.Count;

    private static uint MakeKey(ushort group, ushort id)
    {
        return (uint)group << 16 | id;
    }

    public void Add(ushort group, ushort id, AssemblyMessageHandlerBinding binding)
    {
        // Indexer assignment replaces any earlier binding for the same pair.
        _bindings[MakeKey(group, id)] = binding;
    }

    public bool TryGet(ushort group, ushort id, out AssemblyMessageHandlerBinding binding)
    {
        return _bindings.TryGetValue(MakeKey(group, id), out binding);
    }
}

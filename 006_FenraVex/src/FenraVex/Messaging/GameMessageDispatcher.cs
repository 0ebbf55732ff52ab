using System;
using System.Buffers.Binary;
using System.IO;
using System.Reflection;
using FenraVex.TCPInterface.Session.MessageHandler;
using log4net;

namespace FenraVex.Messaging
{
    internal enum DispatchResult
    {
        /// <summary>Decoded and handed to at least one handler.</summary>
        Handled,
        /// <summary>Decoded; no handler takes the record.</summary>
        NoHandler,
        /// <summary>No record class is bound to the (group, id).</summary>
        UnknownId,
        /// <summary>The body did not decode (a strict read ran short, a value was unreadable, the record's read failed).</summary>
        DecodeFailed,
    }

    /// <summary>
    /// Game messages from the host (OnDeliverLocal/OnDeliverRemote) to their handlers: finds the record
    /// class by (group, id) in the binder's table, decodes the body and publishes the record to the
    /// registry's handlers, which update the host's state and raise the plugin events.
    /// A record whose binding is optional (no fixed layout) is always read tolerantly; the others are read
    /// strictly unless the dispatcher itself is tolerant. Strict: a short body fails the message.
    /// Tolerant: fields past the end keep their defaults.
    /// </summary>
    internal sealed class GameMessageDispatcher
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(GameMessageDispatcher));
        private static GameMessageDispatcher _shared;

        private readonly MessageHandlerTable _table;
        private readonly FenraVexRegistry _handlers;

        public GameMessageDispatcher(MessageHandlerTable table, FenraVexRegistry handlers, bool tolerant = false)
        {
            _table = table;
            _handlers = handlers;
            Tolerant = tolerant;
        }

        public bool Tolerant { get; }

        public MessageHandlerTable Table => _table;

        public FenraVexRegistry Handlers => _handlers;

        /// <summary>The records and handlers of an assembly, bound by MessageHandlerBinder and FenraVexRegistrar.</summary>
        public static GameMessageDispatcher Create(Assembly assembly, bool tolerant = false)
        {
            var handlers = new FenraVexRegistry();
            FenraVexRegistrar.Register(handlers, assembly);
            return new GameMessageDispatcher(MessageHandlerBinder.Bind(assembly), handlers, tolerant);
        }

        /// <summary>The host's dispatcher over this assembly.</summary>
        public static GameMessageDispatcher Shared => _shared ??= Create(typeof(GameMessageDispatcher).Assembly);

        /// <summary>Creates the record bound to (group, id) and reads the body into it; null for an unknown id.</summary>
        public MessageHandlerBase Decode(ushort group, ushort id, byte[] body)
        {
            if (!_table.TryGet(group, id, out AssemblyMessageHandlerBinding binding))
                return null;
            MessageHandlerBase record = binding.CreateHandler(_handlers);
            record.Decode(body, Tolerant || binding.IsOptional);
            return record;
        }

        public DispatchResult Deliver(ushort group, ushort id, byte[] body)
        {
            DispatchResult result = Dispatch(group, id, body);
            MessageLog.Add(new MessageLogEntry
            {
                Time = DateTime.UtcNow,
                Group = group,
                Id = id,
                Kind = MessageKind.Default,
                Handled = result == DispatchResult.Handled,
                Text = result.ToString(),
                Data = body,
            });
            return result;
        }

        private DispatchResult Dispatch(ushort group, ushort id, byte[] body)
        {
            MessageHandlerBase record;
            try
            {
                record = Decode(group, id, body);
            }
            catch (Exception e)
            {
                // A strict read past the end, an unreadable value, or a record's own read failing on
                // what it got: the message is dropped.
                Log.Warn($"Message {group}/{id} ({body?.Length ?? 0} bytes) dropped: {e.GetType().Name}: {e.Message}");
                return DispatchResult.DecodeFailed;
            }
            if (record == null)
            {
                Log.Debug($"Message {group}/{id} has no record class");
                return DispatchResult.UnknownId;
            }
            return record.Publish() > 0 ? DispatchResult.Handled : DispatchResult.NoHandler;
        }

        /// <summary>
        /// A whole message as the client hands it over: uint group, uint id (little-endian, as the records'
        /// comments show the group on the wire), then the body.
        /// </summary>
        public DispatchResult Deliver(ReadOnlySpan<byte> message)
        {
            if (message.Length < 8)
            {
                Log.Warn($"Message of {message.Length} bytes has no header");
                return DispatchResult.DecodeFailed;
            }
            uint group = BinaryPrimitives.ReadUInt32LittleEndian(message);
            uint id = BinaryPrimitives.ReadUInt32LittleEndian(message.Slice(4));
            if (group > ushort.MaxValue || id > ushort.MaxValue)
                return DispatchResult.UnknownId;
            return Deliver((ushort)group, (ushort)id, message.Slice(8).ToArray());
        }
    }
}

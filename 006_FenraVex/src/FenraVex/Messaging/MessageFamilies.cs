using System.Reflection;
using FenraVex.TCPInterface.Session.MessageHandler;

namespace FenraVex
{
    /// <summary>The one kind a binding carries (and MessageLog records); each family's attribute keeps its own read mode beside it.</summary>
    internal enum MessageKind
    {
        Default,
    }
}

namespace FenraVex.TCPInterface.Session.MessageHandler
{

    /// <summary>What the binder collects: every record class of every family derives from MessageHandlerBase.</summary>
    internal interface IFenraVexMessageHandler
    {
    }

    internal delegate MessageHandlerBase MessageHandlerFactory(FenraVexRegistry listener);

    /// <summary>
    /// Base of the game-message records of all families. The dispatcher creates one per message through
    /// the binding's factory, attaches the handler registry, lets the family decode the body and then
    /// publishes the record to the handlers.
    /// </summary>
    internal abstract class MessageHandlerBase : IFenraVexMessageHandler
    {
        private FenraVexRegistry _listener;

        public void Attach(FenraVexRegistry listener)
        {
            _listener = listener;
        }

        /// <summary>Reads the body with the family's reader and read method.</summary>
        internal abstract void Decode(byte[] body, bool tolerant);

        /// <summary>Hands the decoded record to every bound handler; returns how many ran.</summary>
        internal int Publish()
        {
            return _listener?.Dispatch(this) ?? 0;
        }

        protected T Binding<T>() where T : MessageBindingAttribute
        {
            return GetType().GetCustomAttribute<T>(false);
        }
    }

}

namespace FenraVex.Core
{
    /// <summary>Marks a handler class and its Handle methods (GameHandlers.cs); the FenraVex attribute under its callers' name.</summary>
    internal class HandlerAttribute : FenraVexAttribute
    {
    }
}

namespace 줅
{
    /// <summary>Read mode of the obfuscated records: 죗 reads through 줅 (custom), the others through 죗.</summary>
    internal enum 죷
    {
        죮,
        줅,
        죗,
    }

    internal class 줒 : MessageBindingAttribute
    {
        public 줒(ushort group, ushort id, ulong flags, bool isOptional, 죷 mode) : base(group, id, flags, isOptional)
        {
            Mode = mode;
        }

        public 죷 Mode { get; }
    }

    /// <summary>Handler mark of the obfuscated handlers (src/_): the FenraVex attribute.</summary>
    internal class 죧 : FenraVexAttribute
    {
    }
}

namespace 줐
{
    internal abstract class 줁 : MessageHandlerBase
    {
        /// <summary>Reads the record's fields in wire order.</summary>
        public abstract void 죗(global::죗.줅 reader);

        /// <summary>Custom read, used when the record's mode is 죷.죗.</summary>
        public virtual void 줅(global::죗.줅 reader)
        {
        }

        internal override void Decode(byte[] body, bool tolerant)
        {
            var reader = new global::죗.줅(body, tolerant);
            if (Binding<global::줅.줒>()?.Mode == global::줅.죷.죗)
                줅(reader);
            else
                죗(reader);
        }
    }
}

namespace FenraVex.Protocol
{
    internal enum DecodeMode
    {
        Fields,
        Custom,
    }

    internal class MessageAttribute : MessageBindingAttribute
    {
        public MessageAttribute(ushort group, ushort id, ulong flags, bool isOptional, DecodeMode mode) : base(group, id, flags, isOptional)
        {
            Mode = mode;
        }

        public DecodeMode Mode { get; }
    }

    /// <summary>Records of Messages/Messages.cs: ReadFields, or ReadRaw for DecodeMode.Custom.</summary>
    internal abstract class MessageBase : MessageHandlerBase
    {
        public abstract void ReadFields(PacketReader reader);

        public virtual void ReadRaw(PacketReader reader)
        {
        }

        internal override void Decode(byte[] body, bool tolerant)
        {
            var reader = new PacketReader(body, tolerant);
            if (Binding<MessageAttribute>()?.Mode == DecodeMode.Custom)
                ReadRaw(reader);
            else
                ReadFields(reader);
        }
    }

    internal enum PacketReadMode
    {
        Tolerant,
        Strict,
    }

    internal class PacketContractAttribute : MessageBindingAttribute
    {
        public PacketContractAttribute(ushort group, ushort id, ulong flags, bool isOptional, PacketReadMode mode) : base(group, id, flags, isOptional)
        {
            Mode = mode;
        }

        public PacketReadMode Mode { get; }
    }

    /// <summary>Records of Packets/FenraVex.cs: ReadTolerant or ReadStrict by their contract's mode.</summary>
    internal abstract class PacketClassReflection : MessageHandlerBase
    {
        public virtual void ReadTolerant(PacketReader reader)
        {
        }

        public abstract void ReadStrict(PacketReader reader);

        internal override void Decode(byte[] body, bool tolerant)
        {
            var reader = new PacketReader(body, tolerant);
            if (Binding<PacketContractAttribute>()?.Mode == PacketReadMode.Tolerant)
                ReadTolerant(reader);
            else
                ReadStrict(reader);
        }
    }

    internal enum WinType
    {
        Standard,
    }

    internal class WContainerAttribute : MessageBindingAttribute
    {
        public WContainerAttribute(ushort group, ushort id, ulong flags, bool isOptional, WinType type) : base(group, id, flags, isOptional)
        {
            Type = type;
        }

        public WinType Type { get; }
    }

    /// <summary>Records of Packets/Code*.cs.</summary>
    internal abstract class WinBase : MessageHandlerBase
    {
        public abstract void Receive(WinPacketReader reader);

        internal override void Decode(byte[] body, bool tolerant)
        {
            Receive(new WinPacketReader(body, tolerant));
        }
    }
}

namespace OdinmsSniffer.Attributes
{
    internal enum PacketDirection
    {
        Incoming,
        Outgoing,
    }

    internal class PacketAttribute : MessageBindingAttribute
    {
        public PacketAttribute(ushort group, ushort id, ulong flags, bool isOptional, PacketDirection direction) : base(group, id, flags, isOptional)
        {
            Direction = direction;
        }

        public PacketDirection Direction { get; }
    }
}

namespace OdinmsSniffer.Messages
{
    /// <summary>Records of src/OdinmsSniffer: the header is read, then the body.</summary>
    internal abstract class MessageBase : MessageHandlerBase
    {
        public virtual void ReadHeader(OdinmsSniffer.Protocol.PacketReader reader)
        {
        }

        public abstract void ReadBody(OdinmsSniffer.Protocol.PacketReader reader);

        internal override void Decode(byte[] body, bool tolerant)
        {
            var reader = new OdinmsSniffer.Protocol.PacketReader(body, tolerant);
            ReadHeader(reader);
            ReadBody(reader);
        }
    }
}

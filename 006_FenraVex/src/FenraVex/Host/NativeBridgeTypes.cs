using System.Runtime.InteropServices;

namespace 죭
{
    /// <summary>Header of a chat line handed to the client to print: channel, then length in UTF-16 units (text follows).</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct ChatPrintQueueMessage
    {
        public uint channel;
        public int length;
    }

    /// <summary>Header of a chat line handed to the client to send: length in UTF-16 units (text follows).</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct ChatSendQueueMessage
    {
        public int length;
    }
}

namespace 줅
{
    /// <summary>
    /// The native bridge's hook on the client's frame present. DrainShimAddress is the address of the shim that drains
    /// the host's chat queues each frame; it stays 0 until the bridge reports it, and the queues refuse lines meanwhile.
    /// </summary>
    internal static class PresentHook
    {
        public static ulong DrainShimAddress;
    }
}

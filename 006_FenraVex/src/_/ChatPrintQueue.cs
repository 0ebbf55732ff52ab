using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using log4net;
using 죛;

namespace 죭
{
    /// <summary>
    /// Host-side chat print queue.
    ///
    /// Plugins queue lines from their own threads; the game drains them one at a
    /// time through <see cref="DrainOne"/>.
    /// </summary>
    internal static class ChatPrintQueue
    {
        private static readonly ILog _log = LogManager.GetLogger("ChatPrintQueue");

        private class Pending
        {
            public uint Channel { get; set; }
            public string Text { get; set; }
        }

        private static readonly object _sync = new object();
        private static readonly Queue<Pending> _queue = new Queue<Pending>();

        /// <summary>
        /// Together with the 2048-char cap this bounds how much text waits in the queue: 256 lines
        /// × 2048 chars at most.
        /// </summary>
        private const int MAX_QUEUED = 256;

        /// <summary>The channel the host prints its own lines on.</summary>
        public const uint CHAT_CHANNEL_HOST = 4u;

        /// <summary>
        /// Number of queued lines, read under the same lock as the mutators. No
        /// dequeueing, no allocation.
        /// </summary>
        public static int Count
        {
            get
            {
                lock (_sync)
                {
                    return _queue.Count;
                }
            }
        }

        // Lines on channels 1, 2, 3 and 6 are refused, as are empty lines and any
        // line while nothing is there to drain the queue.
        public static bool TryEnqueue(uint channel, string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;

            if (IsForbiddenChannel(channel))
            {
                _log.Warn($"Refused a chat line on forbidden channel 0x{channel:X2}.");
                return false;
            }

            // Lines are refused while no drain shim address is set, so nothing piles up with
            // nothing to drain it.
            if (global::줅.PresentHook.DrainShimAddress == 0)
                return false;

            string payload = text;

            // Truncate to 2048 chars, stepping back a code unit if the cut would
            // split a surrogate pair.
            if (payload.Length > 2048)
            {
                int keep = 2048;
                // If char 2047 (index 2047 = keep-1) is a high surrogate, it is cut too, leaving
                // 2047 chars, so no unpaired half is sent.
                if (char.IsHighSurrogate(payload[keep - 1]))
                    keep--;

                _log.Warn($"Chat line of {payload.Length} chars truncated to {keep}.");
                payload = payload.Substring(0, keep);
            }

            lock (_sync)
            {
                if (_queue.Count >= MAX_QUEUED)
                {
                    _log.Warn($"Chat print queue is full ({MAX_QUEUED}); dropping a line.");
                    return false;
                }

                _queue.Enqueue(new Pending
                {
                    Channel = channel,
                    Text = payload
                });

                return true;
            }
        }

        /// <summary>
        /// Dequeues one line and marshals it into an unmanaged buffer handed to the
        /// game: the message header (channel and length), then the text as UTF-16LE
        /// with a terminating null. Returns 0 when the queue is empty.
        ///
        /// The game owns and frees the returned buffer.
        /// </summary>
        public static ulong DrainOne()
        {
            // Only the dequeue is locked; the allocation and copy happen after the lock is
            // released.
            Pending entry = null;
            lock (_sync)
            {
                if (_queue.Count == 0)
                    return 0;
                entry = _queue.Dequeue();
            }

            int headerSize = Marshal.SizeOf<ChatPrintQueueMessage>();
            // Size is header + (n+1)×2 bytes for UTF-16 with its terminator; for example, a
            // 10-char line takes headerSize+22 bytes.
            IntPtr buffer = Marshal.AllocHGlobal(headerSize + (entry.Text.Length + 1) * 2);

            ChatPrintQueueMessage message = new ChatPrintQueueMessage();
            message.channel = entry.Channel;
            // The length counts UTF-16 code units and leaves out the terminating null.
            message.length = entry.Text.Length;

            Marshal.StructureToPtr(message, buffer, false);
            Marshal.Copy(entry.Text.ToCharArray(), 0, buffer + headerSize, entry.Text.Length);
            // The null terminator is written right after the n chars, at offset headerSize + n×2.
            Marshal.WriteInt16(buffer, headerSize + entry.Text.Length * 2, 0);

            return (ulong)buffer;
        }

        private static bool IsForbiddenChannel(uint channel)
        {
            switch (channel)
            {
                case 0x01u:
                case 0x02u:
                case 0x03u:
                case 0x06u:
                    return true;
            }

            return false;
        }
    }
}

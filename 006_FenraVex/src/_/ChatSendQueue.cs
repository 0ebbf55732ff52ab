using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using log4net;
using 죛;

namespace 죭
{
    /// <summary>
    /// Host-side queue for commands run as if typed by the player; currently only
    /// party invites by character name.
    ///
    /// The host buffers the commands and the game drains them explicitly through
    /// <see cref="DrainOne"/>. Nothing is ever run implicitly by this class.
    /// </summary>
    internal static class ChatSendQueue
    {
        private static readonly ILog _log = LogManager.GetLogger("ChatSendQueue");

        private class Pending
        {
            public string Text { get; set; }
        }

        private static readonly object _sync = new object();
        private static readonly Queue<Pending> _queue = new Queue<Pending>();

        /// <summary>
        /// The queue is drained by the game, not by the producing plugin, so it has a
        /// fixed ceiling.
        /// </summary>
        private const int MAX_QUEUED = 64;

        /// <summary>
        /// Queued commands that have not been drained yet, as a live count. This must
        /// not dequeue.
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

        /// <summary>
        /// Queues an "invite &lt;name&gt;" command. The name must be a single token of at
        /// most 64 characters with no whitespace or control characters.
        /// </summary>
        public static bool TryInviteByName(string name)
        {
            // The name is trimmed before validation, so " Bob " is queued as "invite Bob".
            string trimmed = name == null ? null : name.Trim();
            if (!IsValidCharacterName(trimmed))
            {
                _log.Warn("Refused a party invite: the name is not a valid single-token character name.");
                return false;
            }

            // The longest valid name is 64 chars, giving "invite " plus 64 = 71 chars, which is
            // under the 128 limit in TryEnqueue.
            return TryEnqueue("invite " + trimmed);
        }

        private static bool IsValidCharacterName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;

            if (name.Length > 64)
                return false;

            foreach (char c in name)
            {
                if (char.IsWhiteSpace(c))
                    return false;
                // Control chars are refused so that a name cannot inject a newline or other
                // separator into the command text.
                if (char.IsControl(c))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Queues one command for a deferred run on the game's thread. Empty and
        /// overlong commands are refused; nothing is queued.
        /// </summary>
        private static bool TryEnqueue(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;

            // The limit is checked before the drain-shim check, so an overlong command is logged
            // even when nothing could drain it.
            if (text.Length > 128)
            {
                _log.Warn($"Refused a chat command of {text.Length} chars (limit 128).");
                return false;
            }

            // Nothing will ever drain this queue, so do not queue at all.
            if (global::줅.PresentHook.DrainShimAddress == 0)
                return false;

            lock (_sync)
            {
                if (_queue.Count >= MAX_QUEUED)
                {
                    _log.Warn($"Chat send queue is full ({MAX_QUEUED}); dropping a command.");
                    return false;
                }

                _queue.Enqueue(new Pending { Text = text });
                return true;
            }
        }

        /// <summary>
        /// Dequeues one command and marshals it into an unmanaged buffer handed to the
        /// game: the message header (length), then the text as UTF-16LE with a
        /// terminating null. Returns 0 when the queue is empty.
        ///
        /// The game owns and frees the returned buffer.
        /// </summary>
        public static ulong DrainOne()
        {
            Pending entry;
            lock (_sync)
            {
                if (_queue.Count == 0)
                    return 0;
                entry = _queue.Dequeue();
            }

            int headerSize = Marshal.SizeOf<ChatSendQueueMessage>();
            // Layout matches ChatPrintQueue.DrainOne, but this header holds the length only, with
            // no channel.
            IntPtr buffer = Marshal.AllocHGlobal(headerSize + (entry.Text.Length + 1) * 2);

            ChatSendQueueMessage message = new ChatSendQueueMessage();
            message.length = entry.Text.Length;

            Marshal.StructureToPtr(message, buffer, false);
            Marshal.Copy(entry.Text.ToCharArray(), 0, buffer + headerSize, entry.Text.Length);
            Marshal.WriteInt16(buffer, headerSize + entry.Text.Length * 2, 0);

            return (ulong)buffer;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Threading;
using log4net;
using FenraVex.Core;
using CalroZo.Sdk.Ddo;

namespace 죭
{
    /// <summary>
    /// Raises a registered chat command's handler on a dedicated dispatch thread.
    ///
    /// Commands are matched and queued on the chat-submit path; the submit path only
    /// parses the slash and queues, and a dedicated dispatch thread runs the handler.
    /// </summary>
    internal static class ChatDispatcher
    {
        private static readonly ILog _log = LogManager.GetLogger("ChatDispatcher");

        private static readonly object _sync = new object();
        private static readonly Queue<PendingCommand> _queue = new Queue<PendingCommand>();
        private static readonly AutoResetEvent _signal = new AutoResetEvent(false);

        // Upper bound on how long a plugin may fall behind before commands start
        // being dropped. Generous: this only trips when something is badly wedged.
        private const int MAX_QUEUED = 128;

        private static Thread _thread;
        /// <summary>
        /// Nothing shown here sets this to false, so the loop runs for the life of the process.
        /// </summary>
        private static bool _running = true;

        /// <summary>
        /// The static constructor starts the thread on the first use of this class, so dispatch
        /// begins with the first OnSubmit or DropPendingFor call.
        /// </summary>
        static ChatDispatcher()
        {
            _thread = new Thread(RunLoop)
            {
                IsBackground = true,
                Name = "DH chat command dispatcher"
            };
            _thread.Start();
        }

        /// <summary>
        /// Called from the game's submit hook with a line the client is about to
        /// dispatch. Returns true when the line was consumed as a registered host
        /// command (so the caller suppresses both the chat line and the game's own
        /// handling of it), false to let the stock dispatcher see it.
        /// </summary>
        public static bool OnSubmit(string currentTask)
        {
            // Must never throw out of here: the caller is a native->managed callback,
            // and an escaping exception would unwind through the game.
            try
            {
                SlashCommand parsed = SlashCommand.Parse(currentTask);
                if (!parsed.IsCommand)
                    return false;

                ChatCommandEntry registration;
                // Lines whose token is not registered go back to the game, including client
                // commands.
                if (!ChatCommandRegistry.TryFind(parsed.Name, out registration))
                    return false;

                PendingCommand pending = new PendingCommand
                {
                    Registration = registration,
                    Token = registration.Name,
                    Rest = parsed.Arguments
                };
                lock (_sync)
                {
                    // A full queue still returns true: the line is swallowed and not passed to the
                    // game, because it matched a plugin command.
                    if (_queue.Count >= MAX_QUEUED)
                    {
                        _log.Warn($"Chat dispatch queue is full ({MAX_QUEUED}); dropping '{parsed.Name}'.");
                        return true;
                    }
                    _queue.Enqueue(pending);
                }
                // Set outside the lock; the 250 ms wait timeout in RunLoop also picks up any item
                // whose signal is missed.
                _signal.Set();

                return true;
            }
            catch (Exception ex)
            {
                _log.Error("OnChatSubmit failed; passing the line through to the game.", ex);
                return false;
            }
        }

        /// <summary>
        /// Discards queued commands owned by a plugin that is going away, so a command
        /// it registered cannot be waiting to fire, with a dead delegate, after its DLL
        /// has been unloaded.
        /// </summary>
        public static int DropPendingFor(Guid ownerId)
        {
            int dropped = 0;

            lock (_sync)
            {
                if (_queue.Count == 0)
                    return 0;

                // The count is taken once, so each entry is examined exactly once, and the entries
                // that are kept stay in their original order.
                int count = _queue.Count;
                for (int i = 0; i < count; i++)
                {
                    PendingCommand entry = _queue.Dequeue();
                    if (entry.Registration.Id == ownerId)
                        dropped++;
                    else
                        _queue.Enqueue(entry);
                }
            }

            if (dropped > 0)
                _log.Info($"Dropped {dropped} queued chat command(s) for unloading plugin {ownerId}.");

            return dropped;
        }

        private static void RunLoop()
        {
            while (_running)
            {
                // Either the signal or the timeout leads to a full drain of the queue.
                _signal.WaitOne(250);

                while (true)
                {
                    PendingCommand pending = null;
                    lock (_sync)
                    {
                        if (_queue.Count == 0)
                            break;
                        // The item is dequeued under the lock, but the handler runs outside it, so
                        // a slow handler does not block OnSubmit.
                        pending = _queue.Dequeue();
                    }

                    try
                    {
                        // The returned Task is not awaited, so a fault inside an async handler
                        // after its first await is not caught here.
                        pending.Registration.Handler(pending);
                    }
                    catch (Exception ex)
                    {
                        // Isolate the throwing plugin: a bad handler ends this one
                        // command, not the dispatcher and certainly not the game.
                        _log.Error(
                            $"Plugin {pending.Registration.Id} threw handling '/{pending.Token}'.",
                            ex);
                    }
                }
            }
        }

        private sealed class PendingCommand : IChatCommand
        {
            public ChatCommandEntry Registration { get; set; }
            public string Token { get; set; }
            public string Rest { get; set; }
        }
    }
}

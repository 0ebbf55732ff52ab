using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using log4net;
using FenraVex.Core;
using CalroZo.Sdk.Ddo;

namespace 죭
{
    /// <summary>
    /// The host's own chat commands -- the users' in-game surface for the plugin loader.
    ///
    /// Registered against the host's own ownership id, which means a plugin's
    /// unload-time sweep can never remove them.
    /// </summary>
    internal static class DhChatCommands
    {
        private static readonly ILog _log = LogManager.GetLogger("DhChatCommands");

        private const uint SAY_CHANNEL = 4u;

        /// <summary>The host's own owner id. A well-known value rather than a registration.</summary>
        internal static readonly Guid HostOwnerId = new Guid("d8f0c1a2-4b5e-4c6d-9e7f-0a1b2c3d4e5f");

        /// <summary>
        /// Registers the built-in <c>/dh</c>. Idempotent: does nothing when it is
        /// already registered.
        /// </summary>
        public static void Ensure()
        {
            // Looking the token up first makes repeated calls quiet; Register would otherwise log
            // a duplicate warning each time.
            if (ChatCommandRegistry.TryFind("dh", out _))
                return;

            // Fails if a plugin already took "dh" or if the client table contains it.
            if (!ChatCommandRegistry.Register(HostOwnerId, "dh", OnDhCommand))
                _log.Warn("Could not register the built-in 'dh' chat command.");
        }

        /// <summary>
        /// /dh and /dh help -- list the registered chat commands and the state of the
        /// client command table.
        /// </summary>
        private static Task OnDhCommand(IChatCommand command)
        {
            string rest = command.Rest ?? string.Empty;

            // Rest is compared exactly; " help" with surrounding whitespace would count as an
            // unknown command.
            if (rest.Length == 0 || rest.Equals("help", StringComparison.OrdinalIgnoreCase))
            {
                ReportCommands();
                return Task.CompletedTask;
            }

            Say($"[DH] Unknown command '{rest}'. Try /dh help.");
            return Task.CompletedTask;
        }

        private static void ReportCommands()
        {
            IReadOnlyList<ChatCommandEntry> all = ChatCommandRegistry.GetAll();
            // Each Say is a separate queued line, so a long listing uses up more of the print
            // queue's 256 slots.
            Say($"[DH] {all.Count} chat command(s) registered:");

            foreach (ChatCommandEntry registration in all)
            {
                string owner = registration.Id == HostOwnerId
                    ? "FenraVex"
                    : registration.Id.ToString();
                Say($"[DH]   /{registration.Name}  ({owner})");
            }

            if (!ClientCommandTable.Resolved)
            {
                Say("[DH] Note: the client command table is unresolved, so collisions are not being refused.");
            }
            else
            {
                Say($"[DH] {ClientCommandTable.Count} client commands known and protected from collision.");
            }
        }

        /// <summary>
        /// Routes a line through the same print queue every other host-owned chat
        /// line uses.
        /// </summary>
        private static void Say(string text)
        {
            // The return value is dropped; lines are lost silently while the drain shim is unset
            // or the queue is full.
            ChatPrintQueue.TryEnqueue(SAY_CHANNEL, text);
        }
    }
}

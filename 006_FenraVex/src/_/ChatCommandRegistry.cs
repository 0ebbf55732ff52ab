using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using FenraVex.Core;
using CalroZo.Sdk.Ddo;

namespace 죭
{
    /// <summary>
    /// The host's chat command table.
    ///
    /// A plugin registers one of these with the host and the HOST parses the slash.
    /// Ownership is tracked per command by the plugin's <see cref="Guid"/>, so a plugin
    /// can only ever remove its own commands.
    ///
    /// Everything here is called from plugin threads and from the chat-submit path
    /// (via <see cref="TryFind"/>), so all access to the table is serialised on a
    /// single lock.
    /// </summary>
    internal static class ChatCommandRegistry
    {
        private static readonly ILog _log = LogManager.GetLogger("ChatCommandRegistry");

        // Every access below is under this one lock; nothing escapes it.
        private static readonly object _lock = new object();

        /// <summary>
        /// Token (no slash, case-insensitive) -> owning registration. Keyed by the raw
        /// token rather than the typed form, because "/heal" and "/HEAL" are the same
        /// token and must collide as such.
        /// </summary>
        private static readonly Dictionary<string, ChatCommandEntry> _byToken =
            new Dictionary<string, ChatCommandEntry>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Registers a chat command owned by <paramref name="ownerId"/>.
        ///
        /// Collides, and is REFUSED, when another plugin already owns the token or when
        /// it matches one of the game's own slash commands. The refusal is total: the
        /// whole registration fails.
        /// </summary>
        /// <param name="ownerId">The registering plugin's id.</param>
        /// <param name="token">The token without the leading slash, for example "heal".</param>
        /// <param name="handler">The handler raised on the dispatch thread when a player types the command.</param>
        /// <returns>True when the command is now registered; false when it was refused.</returns>
        public static bool Register(Guid ownerId, string token, Func<IChatCommand, System.Threading.Tasks.Task> handler)
        {
            // A null handler would only fail later, on the dispatch thread, so it is refused up
            // front.
            if (handler == null)
            {
                _log.Warn($"Plugin {ownerId} tried to register a chat command with no handler; refused.");
                return false;
            }

            if (string.IsNullOrWhiteSpace(token))
            {
                _log.Warn($"Plugin {ownerId} tried to register an empty chat command token; refused.");
                return false;
            }

            // Only surrounding whitespace is trimmed; the stored token keeps the caller's casing,
            // which GetAll and /dh show.
            string normalized = token.Trim();
            // A leading slash is refused here, while Unregister strips one, so "/heal" can be
            // unregistered but never registered.
            if (normalized.StartsWith("/", StringComparison.Ordinal))
            {
                _log.Warn($"Plugin {ownerId} tried to register '{normalized}'; register the bare token without the slash. Refused.");
                return false;
            }

            // Inner whitespace is refused because the submit path splits a line into token and
            // rest, so such a token could never match.
            if (normalized.Any(char.IsWhiteSpace))
            {
                _log.Warn($"Plugin {ownerId} tried to register '{normalized}', which contains whitespace; refused.");
                return false;
            }

            // Built before taking the lock so the critical section holds only the lookup and
            // insert.
            ChatCommandEntry registration = new ChatCommandEntry
            {
                Id = ownerId,
                Name = normalized,
                Handler = handler
            };

            lock (_lock)
            {
                ChatCommandEntry existing;
                // The first owner keeps the token; a second plugin's attempt fails and replaces
                // nothing.
                if (_byToken.TryGetValue(normalized, out existing))
                {
                    _log.Warn($"Plugin {ownerId} tried to register '{normalized}', already owned by plugin {existing.Id}; refused.");
                    return false;
                }

                // Refuse a collision with a client command. Checked after the plugin
                // table so a duplicate token is reported as such; checked under the
                // lock so the answer and the insert belong together.
                if (ClientCommandTable.IsClientCommand(normalized))
                {
                    _log.Warn($"Plugin {ownerId} REJECTED command '{normalized}' -- collides with a client command.");
                    return false;
                }

                // Reached only when both checks pass, so the table never holds a token that
                // shadows a client command in the current table.
                _byToken[normalized] = registration;
            }

            // Logged outside the lock to keep the time spent holding it short.
            _log.Info($"Plugin {ownerId} registered command '{normalized}'.");
            return true;
        }

        /// <summary>
        /// Removes a command previously registered by this same plugin. A no-op when the
        /// token is unknown, was never registered, or is owned by somebody else --
        /// ownership is enforced, never assumed.
        /// </summary>
        public static void Unregister(Guid ownerId, string token)
        {
            // Null, empty and all-whitespace tokens return silently with no warning logged.
            if (string.IsNullOrWhiteSpace(token))
                return;

            string normalized = token.Trim();
            // Only one leading slash is stripped; "//heal" is looked up as "/heal" and matches
            // nothing.
            if (normalized.StartsWith("/", StringComparison.Ordinal))
                normalized = normalized.Substring(1);
            // A lone "/" becomes empty after stripping and is ignored.
            if (normalized.Length == 0)
                return;

            bool removed;
            lock (_lock)
            {
                ChatCommandEntry existing;
                // Lookup and owner check run under the lock, so another thread cannot swap the
                // owner between them.
                removed = _byToken.TryGetValue(normalized, out existing) && existing.Id == ownerId;
                if (removed)
                    _byToken.Remove(normalized);
            }

            if (removed)
                _log.Info($"Plugin {ownerId} unregistered command '{normalized}'.");
            else
                _log.Warn($"Plugin {ownerId} tried to unregister '{normalized}', which it does not own; nothing was removed.");
        }

        /// <summary>
        /// Drops every command a plugin owns, so a reloaded plugin starts from a clean
        /// table rather than inheriting commands it no longer holds a handler for.
        /// </summary>
        public static void UnregisterByOwner(Guid ownerId)
        {
            lock (_lock)
            {
                // The keys are copied to a list first, because removing entries while enumerating
                // the dictionary would throw.
                List<string> owned = _byToken
                    .Where(pair => pair.Value.Id == ownerId)
                    .Select(pair => pair.Key)
                    .ToList();

                foreach (string token in owned)
                    _byToken.Remove(token);

                if (owned.Count > 0)
                    _log.Info($"Dropped {owned.Count} chat command(s) owned by plugin {ownerId}.");
            }
        }

        /// <summary>
        /// Looks up a registration by its bare token (no slash). Returns false, with a
        /// null registration, when nothing is registered under that token.
        ///
        /// This is the hot path: it runs for every submitted slash line, so it touches
        /// only the dictionary and never the log.
        /// </summary>
        public static bool TryFind(string token, out ChatCommandEntry registration)
        {
            registration = null;

            // The token is used as given, with no trim or slash stripping, so the caller has to
            // pass the bare token.
            if (string.IsNullOrEmpty(token))
                return false;

            lock (_lock)
            {
                // The lookup is case-insensitive through the dictionary's comparer.
                return _byToken.TryGetValue(token, out registration);
            }
        }

        /// <summary>
        /// A snapshot of every registration, ordered by token.
        /// </summary>
        public static IReadOnlyList<ChatCommandEntry> GetAll()
        {
            lock (_lock)
            {
                // ToList runs inside the lock, so the caller gets a copy that later registrations
                // cannot change.
                return _byToken.Values
                    .OrderBy(registration => registration.Name, StringComparer.OrdinalIgnoreCase)
                    .ToList();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using log4net;

namespace 죭
{
    /// <summary>
    /// The game's own slash commands, as a set of bare tokens, used to refuse a
    /// plugin command that would shadow the client's.
    ///
    /// Starts out as <see cref="DefaultClientCommands.Tokens"/> and can be replaced
    /// as a whole through <see cref="SetTokens"/>.
    /// </summary>
    internal static class ClientCommandTable
    {
        private static readonly ILog _log = LogManager.GetLogger("ClientCommandTable");

        // Every access below is under this one lock; nothing escapes it.
        private static readonly object _lock = new object();

        /// <summary>
        /// The default set is loaded at type initialisation, so Resolved is true unless something
        /// sets _tokens to null.
        /// </summary>
        private static HashSet<string> _tokens = NormalizeTokens(DefaultClientCommands.Tokens);

        /// <summary>True when a table is in force.</summary>
        public static bool Resolved
        {
            // SetTokens always stores a non-null set, so this stays true once loaded; an empty
            // table still counts as resolved.
            get { lock (_lock) { return _tokens != null; } }
        }

        /// <summary>Size of the set currently in force, as reported by /dh.</summary>
        public static int Count
        {
            get { lock (_lock) { return _tokens == null ? 0 : _tokens.Count; } }
        }

        /// <summary>True when a player typing /<paramref name="token"/> would
        /// reach one of the game's OWN commands rather than anything registered.</summary>
        public static bool IsClientCommand(string token)
        {
            if (string.IsNullOrEmpty(token))
                return false;

            lock (_lock)
            {
                // Contains is case-insensitive, so "lfb" matches the default entry "LFB".
                return _tokens != null && _tokens.Contains(token);
            }
        }

        private static HashSet<string> NormalizeTokens(IEnumerable<string> tokens)
        {
            HashSet<string> set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            if (tokens != null)
            {
                foreach (string token in tokens)
                {
                    // Blank entries are skipped and the rest trimmed; duplicates that differ only
                    // in case collapse into one entry.
                    if (!string.IsNullOrWhiteSpace(token))
                        set.Add(token.Trim());
                }
            }

            return set;
        }

        /// <summary>
        /// Replaces the table with <paramref name="tokens"/> (a null or empty
        /// collection leaves an empty table).
        /// </summary>
        public static void SetTokens(IEnumerable<string> tokens)
        {
            // The set is built outside the lock and then swapped in whole, so readers see either
            // the old table or the new one.
            HashSet<string> normalized = NormalizeTokens(tokens);

            lock (_lock)
            {
                // Replacing the table does not re-check commands already registered, so earlier
                // plugin tokens can now shadow client commands.
                _tokens = normalized;
            }

            _log.Info($"Client command table set with {normalized.Count} tokens.");
        }
    }

    /// <summary>The game's slash commands known without any delivered table.</summary>
    internal static class DefaultClientCommands
    {
        public static readonly string[] Tokens =
        {
            "1", "2", "3", "4", "a", "advice", "afk", "alias", "angry", "anon", "anonymous",
            "beckon", "beg", "bow", "challengechat", "changename", "changesurname", "chat",
            "chatfont", "cheer", "cheer2", "clap", "cower", "cry", "dance", "dance2", "death",
            "def", "e", "eat", "em", "emote", "emotelist", "flex", "friend", "g", "gather",
            "general", "glossary", "go", "gogglesup", "groan", "grovel", "gu", "guild", "help",
            "hug", "ignore", "invite", "joinchannel", "kiss", "kneel", "laugh", "leavechannel",
            "LFB", "lfg", "LFH", "listchannels", "loc", "location", "logout", "me", "no", "nod",
            "p", "party", "point", "poke", "quest", "quit", "r", "raid", "rand", "random",
            "ransack", "reply", "resloc", "retell", "roll", "rt", "runaway", "salute", "say",
            "shakehead", "sheathe", "shout", "show", "showcloak", "showgoggles", "showhelmet",
            "shrug", "sigh", "sit", "sleep", "squelch", "stop", "stuck", "t", "taunt", "tell",
            "toss", "tr", "trade", "transfer", "uc", "uc1", "uc2", "uc3", "uc4", "ui", "userchat",
            "userchat1", "userchat2", "userchat3", "userchat4", "wait", "wave", "who", "yes"
        };
    }
}

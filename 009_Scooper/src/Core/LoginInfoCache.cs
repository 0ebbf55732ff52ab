/** Helper for stashing the post-login character name and server name on
*   the per-character config so they can be shown before live data is
*   available. */

namespace Scooper.Core {
    internal static class LoginInfoCache {
        /** Stores the character name and server name on the config if none
        *   is cached yet. The placeholder name "Unknown" is never stored.
        *   Caller decides whether to save. Returns true if anything changed. */
        internal static bool CacheLoginInfo(CharacterConfig config, string characterName, string serverName) {
            // A null config yields false, so a null result from Load can be passed in directly.
            if (config == null) {
                return false;
            }
            bool changed = false;
            // A cached name that is empty or only whitespace counts as absent and is replaced. A
            // cached name that is already set is never overwritten, even by a different one.
            if (string.IsNullOrWhiteSpace(config.CachedCharacterName) && !string.IsNullOrWhiteSpace(characterName) && characterName != "Unknown") {
                config.CachedCharacterName = characterName;
                changed = true;
            }
            // Unlike the character name, any non-blank server name is accepted, including
            // "Unknown".
            if (string.IsNullOrWhiteSpace(config.CachedServerName) && !string.IsNullOrWhiteSpace(serverName)) {
                config.CachedServerName = serverName;
                changed = true;
            }
            return changed;
        }
    }
}

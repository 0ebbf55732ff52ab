/*
 * Builds LocationFacts from the game data provider and caches per-quest explorer lookups. Capture
 * queries town state and the instance quest id, asks the cache whether that quest is an explorer
 * quest, and hands all three to LocationFacts.Create.
 */
using System;
using System.Collections.Concurrent;

using CalroZo.Sdk.Properties;
using CalroZo.Sdk.Ddo;

namespace Scooper.Engine {
    internal static class LocationSnapshot {
        internal static LocationFacts Capture(IDdoGameDataProvider? gameData) {
            // With no provider, every location condition on a rule fails, because all the facts
            // are false.
            if (gameData == null) {
                return LocationFacts.Unknown;
            }
            // Blocks the calling thread on each async call until it completes.
            var inTown = gameData.InTownAsync().GetAwaiter().GetResult();
            var questDid = gameData.GetInstanceQuestDidAsync().GetAwaiter().GetResult();
            // A stale/unknown did (0) reads as not-in-quest, never a throw.
            var questIsExplorer = ExplorerQuests.IsExplorer(questDid ?? 0u, gameData.GetWeenieProperties);
            return LocationFacts.Create(inTown, questDid, questIsExplorer);
        }

        private static readonly ExplorerQuestCache ExplorerQuests = new();
    }

    internal sealed class ExplorerQuestCache {
        private readonly ConcurrentDictionary<uint, bool> cache = new();

        /// <summary>
        /// Quest id 0 returns false without any lookup. Results are cached per quest id for the
        /// cache's lifetime.
        /// </summary>
        internal bool IsExplorer(uint questDid, Func<uint, IPropertyCollection> getProperties) {
            if (questDid == 0u) {
                return false;
            }
            if (cache.TryGetValue(questDid, out var known)) {
                return known;
            }
            var properties = getProperties(questDid);
            // A null lookup is not cached, so the same quest is queried again on the next call.
            if (properties == null) {
                return false;
            }
            // Only a byte value of exactly 1 counts as explorer; null or any other value is false.
            var isExplorer = properties.GetBytePropertyValue(268443806u) == 1;
            cache[questDid] = isExplorer;
            return isExplorer;
        }
    }
}

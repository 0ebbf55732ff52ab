/*
 * Immutable location flags derived from an optional in-town reading and a quest id. Unknown has
 * every flag false and a quest id of 0.
 */
namespace Scooper.Engine {
    internal readonly record struct LocationFacts(bool InTown, bool OutOfTown, bool InQuest, bool InExplorer, uint QuestDid) {
        internal static readonly LocationFacts Unknown = new LocationFacts();

        /// <summary>
        /// A quest id of null or 0 means no quest. InQuest excludes explorer quests, and OutOfTown
        /// is set only when inTown is explicitly false. For example, inTown null with quest id 42
        /// marked explorer gives only InExplorer.
        /// </summary>
        internal static LocationFacts Create(bool? inTown, uint? questDid, bool questIsExplorer) {
            var did = questDid.GetValueOrDefault();
            var inExplorer = did != 0u && questIsExplorer;
            var town = inTown.GetValueOrDefault();
            return new LocationFacts(town, inTown == false, did != 0u && !inExplorer, inExplorer, did);
        }
    }
}

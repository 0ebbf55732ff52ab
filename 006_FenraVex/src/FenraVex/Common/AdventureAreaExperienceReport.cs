/*
 * Holds one received experience record for an adventure area: the area, its difficulty, the XP
 * earned since entry, the active quests, the awards and two optional text blocks. Clone copies the
 * scalar values and builds new lists. Only items of the concrete AreaActiveQuest and
 * ExperienceAward types are cloned into them, so other implementations of the interfaces are left
 * out of the copy.
 */
using CalroZo.Sdk.Ddo;
using 죛;

namespace FenraVex.Common {
	internal sealed class AdventureAreaExperienceReport : IAdventureAreaExperienceReport
	{
		public DateTime ReceivedUtc { get; init; }

		public string AreaName { get; init; }

		public uint? Difficulty { get; init; }

		public int? XpSinceEntry { get; init; }

		/// <summary>
		/// Starts as an empty list, so ActiveQuests is non-null unless an initializer assigns null;
		/// the same holds for Awards below.
		/// </summary>
		private readonly IReadOnlyList<IAreaActiveQuest> _activeQuests = new List<IAreaActiveQuest>();
		public IReadOnlyList<IAreaActiveQuest> ActiveQuests { get => _activeQuests; init => _activeQuests = value; }

		private readonly IReadOnlyList<IExperienceAward> _awards = new List<IExperienceAward>();
		public IReadOnlyList<IExperienceAward> Awards { get => _awards; init => _awards = value; }

		public string? ScoreboardText { get; init; }

		public string? TrailerText { get; init; }

		public AdventureAreaExperienceReport Clone()
		{
			var clone = new AdventureAreaExperienceReport
			{
				ReceivedUtc = ReceivedUtc,
				AreaName = AreaName,
				Difficulty = Difficulty,
				XpSinceEntry = XpSinceEntry,
				ActiveQuests = ActiveQuests.OfType<AreaActiveQuest>().Select(q => (IAreaActiveQuest)q.Clone()).ToList(),
				Awards = Awards.OfType<ExperienceAward>().Select(a => (IExperienceAward)a.Clone()).ToList(),
				ScoreboardText = ScoreboardText,
				TrailerText = TrailerText
			};
			return clone;
		}
	}
}

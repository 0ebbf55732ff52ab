/*
 * Holds one active quest's two ids and name; Clone returns a new instance with the same values.
 */
using CalroZo.Sdk.Ddo;

namespace FenraVex.Common {
	internal sealed class AreaActiveQuest : IAreaActiveQuest
	{
		public uint QuestId { get; init; }

		public uint SecondaryId { get; init; }

		public string Name { get; init; }

		public AreaActiveQuest Clone()
		{
			var clone = new AreaActiveQuest
			{
				QuestId = QuestId,
				SecondaryId = SecondaryId,
				Name = Name
			};
			return clone;
		}
	}
}

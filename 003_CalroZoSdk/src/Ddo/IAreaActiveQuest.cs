/*
 * Names a quest active in an area, using two ids and a name.
 */
#region Using Directives


#endregion

namespace CalroZo.Sdk.Ddo;

public interface IAreaActiveQuest
{
    uint QuestId { get; }

    uint SecondaryId { get; }

    string Name { get; }
}

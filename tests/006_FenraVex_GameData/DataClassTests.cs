using CalroZo.Sdk.Ddo;
using FenraVex.Quests;
using Newtonsoft.Json;
using Xunit;

namespace FenraVex.GameData.Tests;

public class DataClassTests
{
    [Fact]
    public void StoryQuestRecord_AnswersTheJournalInterfaceFromItsOwnFields()
    {
        var record = new StoryQuestRecord { QuestId = 0x7000ABCD, Patron = "The Coin Lords", Area = "Harbor", Description = "Rats", Difficulty = 3, ObjectiveGoal = 4 };
        IStoryQuestRecord journal = record;

        Assert.Equal(0x7000ABCDu, journal.QuestDid);
        Assert.Equal("The Coin Lords", journal.BestowedBy);
        Assert.Equal("Harbor", journal.Location);
        Assert.Equal("Rats", journal.Details);
        Assert.Equal(3u, journal.HighestDifficultyCompleted);
        Assert.Equal(4u, journal.ObjectiveGoal);
        Assert.DoesNotContain("CurrentStatus", JsonConvert.SerializeObject(record));
    }
}

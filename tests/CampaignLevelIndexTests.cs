/*
 * Tests how CampaignLevelIndex maps a campaign and level pair to and from a level number counted
 * across all campaigns, using TestConfig.Levels, which has 10, 12 and 5 levels for 27 in all. The
 * constructor reloads that config before each test because xUnit builds a new instance per test
 * and other tests change The.config.
 */
using Xunit;

public class CampaignLevelIndexTests {
    public CampaignLevelIndexTests() {
        TestConfig.Load(TestConfig.Levels);
    }

    [Fact]
    public void TotalLevelNumbersSpanCampaigns() {
        // Total 15 passes Meadow's 10 levels and leaves level 5 of Swamp.
        var index = CampaignLevelIndex.GetCampaignLevelIndex(15);

        Assert.Equal(Campaign.Swamp, index.campaign);
        Assert.Equal(5, index.levelIndex);
        Assert.Equal(15, index.GetTotalIndex());
        Assert.Equal("Meadow - #10", CampaignLevelIndex.GetCampaignLevelIndex(10).ToString());
        // 28 is past the 27 levels in all.
        Assert.Null(CampaignLevelIndex.GetCampaignLevelIndex(28));
    }

    [Fact]
    public void GetLevelNumberGivesZeroOnFailure() {
        // Castle 5 is 10 + 12 + 5 = 27.
        Assert.Equal(27, CampaignLevelIndex.GetLevelNumber(new LevelConfigAbstract { Campaign = Campaign.Castle, Index = 5 }));
        Assert.Equal(0, CampaignLevelIndex.GetLevelNumber(Campaign.None, 1));
        // Meadow has only 10 levels, so 11 is out of range and gives 0.
        Assert.Equal(0, CampaignLevelIndex.GetLevelNumber(Campaign.Meadow, 11));
    }

    [Fact]
    public void NextAndPreviousLevelsCrossCampaigns() {
        Assert.Equal("Swamp - #1", CampaignLevelIndex.GetNextLevelConfig(Campaign.Meadow, 10).ToString());
        Assert.Equal("Meadow - #10", CampaignLevelIndex.GetPrevLevelConfig(Campaign.Swamp, 1).ToString());
        Assert.Equal("Meadow - #10", CampaignLevelIndex.GetPrevLevelIndex(Campaign.Swamp, 1).ToString());
        Assert.Equal("Swamp - #3", CampaignLevelIndex.GetPrevLevelIndex(Campaign.Swamp, 4).ToString());
        Assert.Null(CampaignLevelIndex.GetPrevLevelIndex(Campaign.Meadow, 1));
        Assert.Null(CampaignLevelIndex.GetPrevLevelConfig(Campaign.Meadow, 1));
    }

    [Fact]
    public void CorrectIndexGivesNullPastTheEndWhereValidIndexClamps() {
        // Level 14 of Swamp overflows its 12 levels by 2, so it becomes Castle level 2.
        Assert.Equal("Castle - #2", CampaignLevelIndex.ConstructCorrectLevelIndex(Campaign.Swamp, 14).ToString());
        // With None the number is read as a total index, so 15 is Swamp level 5.
        Assert.Equal("Swamp - #5", CampaignLevelIndex.ConstructCorrectLevelIndex(Campaign.None, 15).ToString());
        // Castle 6 is past the last level. The correct index gives null, while the valid index
        // clamps to Castle 5.
        Assert.Null(CampaignLevelIndex.ConstructCorrectLevelIndex(Campaign.Castle, 6));
        Assert.Equal("Castle - #5", CampaignLevelIndex.ConstructValidLevelIndex(Campaign.Castle, 6).ToString());
        Assert.Null(CampaignLevelIndex.ConstructCorrectLevelIndex(Campaign.None, 0));
        Assert.Null(CampaignLevelIndex.ConstructValidLevelIndex(Campaign.None, 0));
    }
}

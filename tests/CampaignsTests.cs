/*
 * Tests the Campaigns level table in The.campaigns: how Set grows the per-campaign lists, and how
 * the summaries pick the furthest campaign and total level number from a progress map. Loading
 * TestConfig.Levels sets level counts of 10, 12 and 5, which the totals below rely on.
 */
using System.Collections.Generic;
using Xunit;

public class CampaignsTests {
    readonly ProjectConfig config = TestConfig.Load(TestConfig.Levels);
    readonly Campaigns campaigns = The.campaigns;

    [Fact]
    public void SetPadsLevelListsAndGrowsTheLevelCount() {
        // Cleared first because The.campaigns is shared and other tests may have filled it.
        campaigns.Clear();
        var first = new LevelConfigAbstract { Campaign = Campaign.Meadow, Index = 1 };
        var seventh = new LevelConfigAbstract { Campaign = Campaign.Castle, Index = 7 };
        campaigns.Set(Campaign.Meadow, 1, first);
        campaigns.Set(Campaign.Castle, 7, seventh);

        // Setting index 7 pads Castle's list to 7 slots with nulls in slots 0 to 5, because index
        // n goes to slot n - 1.
        Assert.Equal(7, campaigns.GetLevels(Campaign.Castle).Count);
        Assert.Null(campaigns.GetLevels(Campaign.Castle)[0]);
        Assert.Same(seventh, campaigns.GetLevels(Campaign.Castle)[6]);
        // The total is 1 Meadow entry plus 7 Castle slots, nulls included, which gives 8.
        Assert.Equal(8, campaigns.GetTotalLevelCount());
        // Set also raised the config's Castle count from 5 to 7.
        Assert.Equal(7, config.GetLevelCount(Campaign.Castle));
        // 7 levels times Setup.maxStars of 3 gives 21.
        Assert.Equal(21, campaigns.GetMaxStarsInCampaign(Campaign.Castle));
        Assert.Same(first, campaigns.GetLevelByIndex(Campaign.Meadow, 1));
        Assert.Null(campaigns.GetLevelByIndex(Campaign.Meadow, 2, false));
    }

    [Fact]
    public void ProgressSummariesCountOnlyScoredLevels() {
        var progress = new DictionaryFixed<Campaign, CampaignInfo> {
            { Campaign.Meadow, new CampaignInfo { levelScores = new Dictionary<int, int> { { 10, 2 } } } },
            { Campaign.Swamp, new CampaignInfo { levelScores = new Dictionary<int, int> { { 3, 1 }, { 5, 0 } } } },
            { Campaign.Castle, new CampaignInfo { levelScores = new Dictionary<int, int> { { 1, 0 } } } }
        };
        // Castle's only score is 0, so Castle does not count, while Swamp has a score of 1.
        Assert.Equal(Campaign.Swamp, campaigns.GetMaxCampaignFromListWithLevels(progress));
        // Swamp level 3 with score 1 is total 10 + 3 = 13; level 5 scores 0 and is skipped.
        Assert.Equal(13, campaigns.GetMaxTotalIndexFromListWithLevels(progress));

        // Without scores a campaign counts, and lastLevel is taken as a total index.
        progress[Campaign.Castle] = new CampaignInfo { lastLevel = 25 };
        Assert.Equal(Campaign.Castle, campaigns.GetMaxCampaignFromListWithLevels(progress));
        // lastLevel 25 is read as total 25, which is Castle level 3.
        Assert.Equal(25, campaigns.GetMaxTotalIndexFromListWithLevels(progress));

        // A score past the campaign's end rolls into the next campaign.
        progress[Campaign.Swamp].levelScores[14] = 1;
        // Swamp 14 rolls over to Castle 2, which is total 10 + 12 + 2 = 24 and still below
        // Castle's 25.
        Assert.Equal(25, campaigns.GetMaxTotalIndexFromListWithLevels(progress));
        progress[Campaign.Castle].lastLevel = 0;
        // With lastLevel 0, the rolled-over 24 becomes the largest.
        Assert.Equal(24, campaigns.GetMaxTotalIndexFromListWithLevels(progress));
        Assert.Equal(0, campaigns.GetMaxTotalIndexFromListWithLevels(null));
        // Swamp comes after Meadow in enum order, whatever order the list has.
        Assert.Equal(Campaign.Swamp, campaigns.GetMaxCampaignFromList(new List<Campaign> { Campaign.Swamp, Campaign.Meadow }));
    }
}

/*
 * Converts between a (campaign, level) pair and one running level number across all campaigns, and
 * steps forward or backward between levels. Level indexes are 1-based, and campaigns are taken in
 * Campaign enum order. Only campaigns that The.campaignSetup reports as present are counted, with
 * level counts read from The.campaigns. GetLevelNumber logs an error and returns 0 on bad input,
 * while the navigation methods return null once no campaign remains.
 */
using System;
using System.Linq;

using UnityEngine;

public class CampaignLevelIndex {
    public Campaign campaign;
    public int levelIndex;
    
    private CampaignLevelIndex(Campaign newcampaign, int newlevelIndex) {
        campaign = newcampaign;
        levelIndex = newlevelIndex;
    }

    

    public static CampaignLevelIndex GetCampaignLevelIndex(int totalIndex) {
        // Walks present campaigns in enum order, subtracting each level count until the remainder
        // fits. With counts 10 and 8, total 12 gives 12-10=2, so level 2 of the second campaign.
        // Total 10 stays at level 10 of the first campaign because the test is >=.
        int i = totalIndex;
        var campaigns = Enum.GetValues( typeof(Campaign));
        foreach(Campaign c in campaigns) {
            if(The.campaignSetup.HasCampaign(c)) {
                int cnt = The.campaigns.GetLevelCount(c);
                if(cnt >= i) {
                    return new CampaignLevelIndex(c, i);
                } else {
                    i-= cnt;
                }
            } else if(The.config.HasFlag(Flag.MapLog)) {
                Debug.LogError("Campaign " + c + " was not found in array:" + campaigns.Length);
            }
        }
        // Reached when totalIndex exceeds the summed level counts of all present campaigns.
        return null;
    }
    
    public static int GetLevelNumber( LevelConfigAbstract levelConfig) {
        return GetLevelNumber(levelConfig.Campaign, levelConfig.Index);
    }
    public int GetTotalIndex() {
        return GetLevelNumber(campaign, levelIndex);
    }
    
    /// <summary>
    /// Works as the inverse of GetCampaignLevelIndex: it sums the level counts of present campaigns
    /// with a lower enum value, then adds the index. With counts 10 and 8, (second campaign, 2)
    /// gives 10+2=12.
    /// </summary>
    public static int GetLevelNumber( Campaign campaign, int indexInCampaign) {

        if(!The.campaignSetup.HasCampaign(campaign)) {
            Debug.LogError("No such campaign:" + campaign + " with index: " + indexInCampaign);
            return 0;
        }

        int amt = The.campaigns.GetLevelCount(campaign);
        if(indexInCampaign > amt) {
            Debug.LogError("Wrong level index " +indexInCampaign +" for campaign " + campaign + " " + amt);
            return 0;
        }
        int res = 0;
        foreach(Campaign c in Enum.GetValues( typeof(Campaign))) {
            if(The.campaignSetup.HasCampaign(c)) {
                if(c < campaign ) {
                    res += The.campaigns.GetLevelCount(c);
                } else if( c == campaign) {
                    return res + indexInCampaign;
                }
            }
        }
        Debug.LogError("Failed to fetch campaign " + campaign + " with index: " + indexInCampaign);
        return 0;
    }
    public override string ToString () {
        return campaign + " - #" + levelIndex;
    }
    /// <summary>
    /// Copies the level's campaign and index without checking them; only a null level is rejected.
    /// </summary>
    public static CampaignLevelIndex ConvertLevelConfig(LevelConfigAbstract level) {
        if(level == null) {
            Debug.LogError("Level convertion failed - level is null!");
            return null;
        }
        return new CampaignLevelIndex(level.Campaign, level.Index);
    }

    public static CampaignLevelIndex GetPrevLevelIndex (Campaign campaign, int levelIndex) {
        // Level 1 steps back to the last level of the previous campaign, for example level 10 if
        // that campaign has 10 levels. Any other index just drops by one.
        if(levelIndex == 1) {
            Campaign c = The.campaignSetup.GetPrevCampaign(campaign);
            // None means the campaign has no predecessor, so there is no previous level.
            if(c == Campaign.None) {
                return null;
            } else {
                return new CampaignLevelIndex(c, The.campaigns.GetLevelCount(c));
            }
        } else {
            return new CampaignLevelIndex(campaign, levelIndex - 1);
        }
    }
    public static CampaignLevelIndex GetPrevLevelIndex (LevelConfigAbstract level) {
        return GetPrevLevelIndex(level.Campaign, level.Index);
    }



    public static CampaignLevelIndex GetNextLevelConfig (LevelConfigAbstract level) {
        return GetNextLevelConfig(level.Campaign, level.Index);
    }
    
    public static CampaignLevelIndex GetPrevLevelConfig (LevelConfigAbstract level) {
        return GetPrevLevelConfig(level.Campaign, level.Index);
    }
    /// <summary>
    /// Both directions go through ConstructCorrectLevelIndex, which handles crossing a campaign
    /// boundary. For example, the last level of a 10-level campaign plus one becomes level 1 of the
    /// next.
    /// </summary>
    public static CampaignLevelIndex GetNextLevelConfig (Campaign campaign, int index) {
        return ConstructCorrectLevelIndex(campaign, index + 1);
    }
    public static CampaignLevelIndex GetPrevLevelConfig (Campaign campaign, int index) {
        return ConstructCorrectLevelIndex(campaign, index - 1);
    }

    /// <summary>
    /// Index 0 means the last level of the previous campaign; indexes past the end roll forward
    /// into following campaigns. Returns null once the campaigns run out either way.
    /// </summary>
    public static CampaignLevelIndex ConstructCorrectLevelIndex(Campaign campaign, int levelIndex) {
        if(campaign == Campaign.None && levelIndex == 0) {
            return null;
        }
        
        // Stepping back from level 1 arrives here as index 0 and is remapped to the previous
        // campaign's final level.
        if(levelIndex == 0 && campaign > Campaign.None ) {
            campaign = The.campaignSetup.GetPrevCampaign(campaign);
            if(campaign > Campaign.None) {
                levelIndex = The.campaigns.GetLevelCount(campaign);
            } else {
                return null;
            }
        }

        // Subtracts whole campaigns while the index overruns. With counts 10 and 8, (first, 13)
        // becomes (second, 3).
        while(levelIndex > The.campaigns.GetLevelCount(campaign)) {
            levelIndex -= The.campaigns.GetLevelCount(campaign);
            campaign = The.campaignSetup.GetNextCampaign(campaign);
            if(campaign == Campaign.None) {
                return null;
            }
        }
        
        return new CampaignLevelIndex(campaign, levelIndex);
    }
    /// <summary>
    /// Same as ConstructCorrectLevelIndex except that an overflow past the last campaign clamps to
    /// that campaign's final level instead of giving null, and index 0 of the first campaign gives
    /// campaign None with index 0.
    /// </summary>
    public static CampaignLevelIndex ConstructValidLevelIndex(Campaign campaign, int levelIndex) {
        if(campaign == Campaign.None && levelIndex == 0) {
            return null;
        }
        if(levelIndex == 0 && campaign > Campaign.None ) {
            campaign = The.campaignSetup.GetPrevCampaign(campaign);
            if(campaign > Campaign.None) {
                levelIndex = The.campaigns.GetLevelCount(campaign);
            }
        }

        while(levelIndex > The.campaigns.GetLevelCount(campaign)) {
            levelIndex -= The.campaigns.GetLevelCount(campaign);
            // Keeps the campaign from before the step so the clamp below can return its last
            // level. With a final campaign of 8 levels, index 20 clamps to level 8.
            var camp = campaign;
            campaign = The.campaignSetup.GetNextCampaign(campaign);
            if(campaign == Campaign.None) {
                return new CampaignLevelIndex(camp, The.campaigns.GetLevelCount(camp));
            }
        }
        
        return new CampaignLevelIndex(campaign, levelIndex);
    }
}

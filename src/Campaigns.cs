/*
 * Stores level configs in per-campaign lists and answers queries about them and about saved
 * progress. GetCampaign creates an empty list for any campaign it has not seen, so plain lookups
 * also add keys that later appear in GetCampaigns and GetAllLevels. Level counts come from
 * The.config rather than from list sizes, and Set keeps the two in step by reporting each index it
 * fills.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Campaigns {
    private Dictionary<Campaign, List<LevelConfigAbstract>> campaigns = new Dictionary<Campaign, List<LevelConfigAbstract>>();
    
    public List<LevelConfigAbstract> GetLevels(Campaign campaign) {
        return GetCampaign(campaign);
    }

    public IEnumerable<Campaign> GetCampaigns() {
        foreach(Campaign campaign in campaigns.Keys) {
            yield return campaign;
        }
    }

    public IEnumerable<LevelConfigAbstract> GetAllLevels() {
        foreach(Campaign campaign in campaigns.Keys) {
            foreach(var level in GetLevels(campaign)) {
                yield return level;
            }
        }
    }

    public List<LevelConfigAbstract> GetCampaign(Campaign campaign) {
        List<LevelConfigAbstract> levels;
        if (campaigns.TryGetValue(campaign, out levels)) {
            return levels;
        } else {
            levels = new List<LevelConfigAbstract>();
            campaigns.Add(campaign, levels);
            return levels;
        }    
    }

    /// <summary>
    /// Searches by each level's Index field rather than by list position. When assert is false, a
    /// miss returns null without logging.
    /// </summary>
    public LevelConfigAbstract GetLevelByIndex(Campaign campaign, int index, bool assert = true) {
        var levels = GetCampaign(campaign);
        
        foreach(var level in levels) {
            if(level.Index == index) {
                return level;
            }
        }
        
        if(assert) {
            Debug.LogError("Index " + index + " not found for campaign " + campaign + " ( Level count = " +levels.Count + ")");
        }
        
        return null;
        
    }

    public int GetMaxStarsInCampaign(Campaign campaign) {
        // For example, 10 levels with maxStars 3 give 30.
        return GetLevelCount(campaign) * The.setup.maxStars;
    }

    public int GetLevelCount(Campaign campaign) {
        return The.config.GetLevelCount(campaign);
    }
    
    /// <summary>
    /// Returns the highest campaign that has at least one positive score or no score list at all.
    /// Campaigns whose scores are all zero or below are ignored, and an empty dictionary gives
    /// None.
    /// </summary>
    public Campaign GetMaxCampaignFromListWithLevels(DictionaryFixed<Campaign, CampaignInfo> levels) {
        var res = Campaign.None;
        foreach(var item in levels) {
            var camp = item.Key;
            var campaignInfo = item.Value;
            if (campaignInfo.levelScores != null && campaignInfo.levelScores.Count > 0) {
                foreach (var score in campaignInfo.levelScores) {
                    if (score.Value > 0) {
                        if (res != camp) {
                            res = (Campaign) Math.Max((int) camp, (int) res);
                        }
                    }
                }
            } else {
                res = (Campaign) Math.Max((int) camp, (int) res);
            }
        }
        return res;
    }
    
    public int GetMaxTotalIndexFromListWithLevels(DictionaryFixed<Campaign, CampaignInfo> levels) {
        int res = 0;
        if(levels == null) {return res;}
        
        foreach(var item in levels) {
            var camp = item.Key;
            var campaignInfo = item.Value;
            if (campaignInfo.levelScores != null && campaignInfo.levelScores.Count > 0) {
                foreach (var score in campaignInfo.levelScores) {
                    if (score.Value > 0) {
                        // Each positive score's key is taken as a level index and converted to a
                        // running level number. Campaigns without scores contribute their
                        // lastLevel instead.
                        var totalIndex = CampaignLevelIndex.ConstructValidLevelIndex(camp, score.Key).GetTotalIndex();
                        res = Math.Max(totalIndex, res);
                    }
                }
            } else {
                res = Math.Max(campaignInfo.lastLevel, res);
            }
        }
        return res;
    }

    /// <summary>
    /// Returns None for an empty list, or when no entry compares above None.
    /// </summary>
    public Campaign GetMaxCampaignFromList(List<Campaign> campaigns) {
        var res = Campaign.None;
        foreach(Campaign c in campaigns) {
            if(c > res) {
                res =  c;
            }
        }
        return res;
    }

    public void Clear() {
        campaigns.Clear();
    }
    
    public void Add(Campaign campaign, LevelConfigAbstract level) {
        GetCampaign(campaign).Add(level);
    }
    
    public int GetTotalLevelCount() {
        // Counts list entries, including null padding added by Set, so the result can differ from
        // the sum of GetLevelCount.
        return campaigns.Sum(x => x.Value.Count);
    
    }

    /// <summary>
    /// The index is 1-based: setting index 3 on an empty list pads it to [null, null, level]. An
    /// index of 0 or less makes the assignment throw.
    /// </summary>
    public void Set(Campaign campaign, int index, LevelConfigAbstract level) {
        var levels = GetCampaign(campaign);
        while(levels.Count < index) {
            levels.Add(null);
        }
        levels[index -1] = level;
        The.config.UpdateLevelCount(campaign, index);
    }
}

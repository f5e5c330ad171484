using System;
using System.Collections.Generic;

/// <summary>
/// Static campaign table keyed by campaign; one entry per campaign of the game.
/// </summary>
public class CampaignSetup {
    public Dictionary<Campaign, CampaignConfig> Campaigns = new Dictionary<Campaign, CampaignConfig> {
        {
            Campaign.Meadow,
            new CampaignConfig {
                Campaign = Campaign.Meadow
            }
        }, {
            Campaign.Swamp,
            new CampaignConfig {
                Campaign = Campaign.Swamp
            }
        }, {
            Campaign.Castle,
            new CampaignConfig {
                Campaign = Campaign.Castle
            }
        }
    };

    public bool HasCampaign(Campaign campaign) {
        return Campaigns.ContainsKey(campaign);
    }

    /// <summary>
    /// The nearest campaign before this one in enum order that the table holds; None when there is
    /// none.
    /// </summary>
    public Campaign GetPrevCampaign(Campaign campaign) {
        var res = Campaign.None;
        foreach (Campaign c in Enum.GetValues(typeof(Campaign))) {
            if (c < campaign && HasCampaign(c)) {
                res = c;
            }
        }
        return res;
    }

    /// <summary>
    /// The nearest campaign after this one in enum order that the table holds; None when there is
    /// none.
    /// </summary>
    public Campaign GetNextCampaign(Campaign campaign) {
        foreach (Campaign c in Enum.GetValues(typeof(Campaign))) {
            if (c > campaign && HasCampaign(c)) {
                return c;
            }
        }
        return Campaign.None;
    }
}

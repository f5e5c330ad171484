/*
 * Holds one campaign's race, prerequisite campaigns and level requirements as plain fields.
 */
using System.Collections.Generic;
using UnityEngine;

public class CampaignConfig {
    public Campaign Campaign;
    public List<Campaign> Requirements = new List<Campaign>();
    public Race Race;
    public LevelRequirements campaignRequirements = new LevelRequirements();
}

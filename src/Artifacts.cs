/*
 * Defines a static table that maps each ArtifactKind to an ArtifactsConfig holding its icon name,
 * gold and ruby prices, upgrade and repair costs, level cap, durability, optional expiry and
 * per-monster drop values. Every entry in the table leaves MonsterDrop empty and sets
 * SellPriceGold to 1. Any field an entry omits keeps the default declared on ArtifactsConfig.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public static class ArtifactsSetup {
    /// <summary>
    /// UnlockerRuby sets no UpgradeCostGold, so it keeps 0, while the other kinds use 100.
    /// UltimateRuby caps at level 1 instead of the default 10 and expires after one day, stored as
    /// 86400 seconds.
    /// </summary>
    public static Dictionary<ArtifactKind, ArtifactsConfig> Artifacts = new Dictionary<ArtifactKind, ArtifactsConfig> {
        {
            ArtifactKind.UnlockerRuby, 
            new ArtifactsConfig {
                Icon = "UnlockerRuby",
                SellPriceGold = 1,
                MonsterDrop = new Dictionary<MonsterKind, lfloat>() {}
            }
        }, {
            ArtifactKind.Crown, 
            new ArtifactsConfig {
                Icon = "Crown",
                SellPriceGold = 1,
                UpgradeCostGold = 100,
                MonsterDrop = new Dictionary<MonsterKind, lfloat>() {}
            }
        },  {
            ArtifactKind.DeadlyRuby, 
            new ArtifactsConfig {
                Icon = "DeadlyRuby",
                SellPriceGold = 1,
                UpgradeCostGold = 100,
                MonsterDrop = new Dictionary<MonsterKind, lfloat>() {}
            }
        },  {
            ArtifactKind.Ring, 
            new ArtifactsConfig {
                Icon = "Ring",
                SellPriceGold = 1,
                UpgradeCostGold = 100,
                MonsterDrop = new Dictionary<MonsterKind, lfloat>() {}
            }
        },  {
            ArtifactKind.Ruby, 
            new ArtifactsConfig {
                Icon = "Ruby",
                SellPriceGold = 1,
                UpgradeCostGold = 100,
                MonsterDrop = new Dictionary<MonsterKind, lfloat>() {}
            }
        },  {
            ArtifactKind.RubyRing, 
            new ArtifactsConfig {
                Icon = "RubyRing",
                SellPriceGold = 1,
                UpgradeCostGold = 100,
                MonsterDrop = new Dictionary<MonsterKind, lfloat>() {}
            }
        },  {
            ArtifactKind.UltimateRuby, 
            new ArtifactsConfig {
                Icon = "UltimateRuby",
                SellPriceGold = 1,
                MaxArtifactLevel = 1,
                MonsterDrop = new Dictionary<MonsterKind, lfloat>() {},
                ExpireSeconds = (float)TimeSpan.FromDays(1).TotalSeconds
            }
        }
    } ;
}

public class ArtifactsConfig {
    public string Icon;
    /// <summary>
    /// GetArtifactBuyPrice returns this price, and no table entry overrides the 1000 default.
    /// </summary>
    public int BuyPriceGold = 1000;
    internal lfloat ShopArtifactLevelMax;
    internal lfloat ShopArtifactLevelMin;
    internal lfloat RandomWeight;
    public int SellPriceGold;
    public bool CanSell = false;
    public int BuyPriceRuby = 0;
    public int UpgradeCostGold = 0;
    public lfloat UpgradeProbability;
    public lfloat RepairCostRubies;
    public lfloat RepairCostGold;
    public float DurabilityLifeTime = 3600;
    public int MaxArtifactLevel = 10;
    /// <summary>
    /// Null means the artifact has no expiry; in the table only UltimateRuby sets it.
    /// </summary>
    public float? ExpireSeconds;

    /// <summary>
    /// Keyed by monster kind; every table entry leaves it empty.
    /// </summary>
    public Dictionary<MonsterKind, lfloat> MonsterDrop = new Dictionary<MonsterKind, lfloat>();

    public Action<Artifact> OnCollectCallback;

    public bool Obsolete;

    /// <summary>
    /// Returns BuyPriceGold for any level passed, so every level costs the same.
    /// </summary>
    internal int GetArtifactBuyPrice(int artifactLevel) {
        return BuyPriceGold;
    }
}

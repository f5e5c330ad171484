/*
 * Tests ProjectConfig's JSON settings. Reading tolerates unknown or escaped values, writing back
 * must give the same text on a second read, and Prepare builds lookups for flags, level counts,
 * partners and prices. Partners is a small settings text shared by the last two tests, which
 * switch the static Application.isPlaying to choose between edit-mode and play-mode preparation;
 * the finally block resets it to false for later tests.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ProjectConfigTests {
    const string Partners = """
        {"flags": ["MapLog"], "supportedPartners": ["Facebook"],
            "levelCount": [{"key": "Meadow", "value": 10}],
            "prices": [{"purchaseKind": "SmallRubyPack", "value": {"amount": 99, "currency": "USD"}}]}
        """;

    [Fact]
    public void SettingsAreReadAndWrittenBack() {
        var config = new GameObject().AddComponent<ProjectConfig>();
        ProjectConfig.Deserialize("""
            {"Version": "1.4", "LastBuildVersion": 212, "codename": "Über",
                "Languages": ["English", "Klingon"], "TargetPlatform": "\\u0041ndroid", "MaxQuality": "Ultra",
                "leaderboardsGooglePlay": [{"key": "top", "value": "board"}, null],
                "levelCount": [{"key": "Swamp", "value": 12}], "supportedPartners": ["Kakao"],
                "prices": [{"purchaseKind": "BigRubyPack", "value": {"amount": 499, "currency": "EUR"}}]}
            """, config);

        // Version and LastBuildVersion are joined with a dot, so "1.4" and 212 give "1.4.212".
        Assert.Equal("1.4.212", config.FullVersion);
        // An unknown language name such as Klingon reads as None, and reading does not fail.
        Assert.Equal(new[] { Language.English, Language.None }, config.Languages);
        Assert.Equal(BuildTargetGroupDaldeRio.Android, config.TargetPlatform);
        // The unknown Ultra falls back to LegacyMobile, the first Quality value.
        Assert.Equal(Quality.LegacyMobile, config.MaxQuality);
        // The text has no defaultLanguage key, so it stays None.
        Assert.Equal(Language.None, config.defaultLanguage);

        var copy = new GameObject().AddComponent<ProjectConfig>();
        ProjectConfig.Deserialize(config.Serialize(), copy);
        // The second read must write identical text, and "Über" survives the trip.
        Assert.Equal(config.Serialize(), copy.Serialize());
        Assert.Equal("Über", copy.codename);
        Assert.Equal(212, copy.LastBuildVersion);
        Assert.Equal(new[] { Language.English, Language.None }, copy.Languages);
        Assert.Equal(BuildTargetGroupDaldeRio.Android, copy.TargetPlatform);
        Assert.Equal("board", copy.leaderboardsGooglePlay[0].value);
        // The null entry in the leaderboard list is kept as null and not dropped.
        Assert.Null(copy.leaderboardsGooglePlay[1]);
        Assert.Equal(Campaign.Swamp, copy.levelCount[0].key);
        Assert.Equal(12, copy.levelCount[0].value);
        Assert.Equal(new[] { PartnerKind.Kakao }, copy.supportedPartners);
        Assert.Equal(PurchaseKind.BigRubyPack, copy.prices[0].purchaseKind);
        Assert.Equal(499, copy.prices[0].value.amount);
        Assert.Equal("EUR", copy.prices[0].value.currency);
    }

    [Fact]
    public void ListsAreReplacedOnlyByArraysAndZerosAreLeftOut() {
        var config = new GameObject().AddComponent<ProjectConfig>();
        var flags = new List<Flag> { Flag.MapLog };
        config.flags = flags;

        // flags given as a string instead of an array leaves the existing list object in place.
        ProjectConfig.Deserialize("""{"flags": "MapLog", "LastBuildVersion": 0}""", config);

        Assert.Same(flags, config.flags);
        // A zero LastBuildVersion is left out of the written text.
        Assert.DoesNotContain("LastBuildVersion", config.Serialize());
        Assert.Null(ProjectConfig.DeserializeJson(null, config));
    }

    [Fact]
    public void PrepareBuildsLookupsOnceUntilReset() {
        // Edit mode, so Prepare merges no partner data.
        Application.isPlaying = false;
        var config = TestConfig.Load(Partners);

        Assert.True(config.HasFlag(Flag.MapLog));
        Assert.False(config.HasFlag(Flag.None));
        // Partners lists no Castle count, so it reads 0.
        Assert.Equal(0, config.GetLevelCount(Campaign.Castle));
        config.UpdateLevelCount(Campaign.Meadow, 8);
        // Updating Meadow to 8 leaves it at 10, while 12 shows up after Prepare.
        Assert.Equal(10, config.GetLevelCount(Campaign.Meadow));
        config.UpdateLevelCount(Campaign.Meadow, 12);
        config.UpdateLevelCount(Campaign.Castle, 5);
        config.Prepare();
        Assert.Equal(12, config.GetLevelCount(Campaign.Meadow));
        Assert.Equal(5, config.GetLevelCount(Campaign.Castle));

        // Reset drops the updated counts. Meadow goes back to the 10 from the settings text and
        // Castle to 0, the partner set holds only the settings' Facebook, and pricesMap is null
        // again.
        config.Reset();
        Assert.Equal(10, config.GetLevelCount(Campaign.Meadow));
        Assert.Equal(0, config.GetLevelCount(Campaign.Castle));
        Assert.Equal(new[] { PartnerKind.Facebook }, config.supportedPartnersSet);
        Assert.Null(config.pricesMap);
    }

    [Fact]
    public void PlayModeMergesPartnerLoginsAndPrices() {
        var partner = new PartnerConfig { canLoginWithKakao = true };
        var bigPack = new ItemPrice { amount = 499 };
        partner.prices[PurchaseKind.SmallRubyPack] = new ItemPrice { amount = 1 };
        partner.prices[PurchaseKind.BigRubyPack] = bigPack;
        // Replaces the shared The.partnerSetup, so later tests see this partner.
        The.partnerSetup = new PartnerSetup { currentPartnerConfig = partner };
        Application.isPlaying = true;
        ProjectConfig config;
        try {
            config = TestConfig.Load(Partners);
        } finally {
            Application.isPlaying = false;
        }

        // Facebook comes from the settings and Kakao from the partner's login flag.
        Assert.Equal(new HashSet<PartnerKind> { PartnerKind.Facebook, PartnerKind.Kakao }, config.supportedPartnersSet);
        Assert.Equal(99, config.pricesMap[PurchaseKind.SmallRubyPack].amount);
        // The settings' price of 99 also replaces the partner's 1 in the partner's own dictionary.
        // The BigRubyPack entry is absent from the settings, so it keeps the partner's object.
        Assert.Equal(99, partner.prices[PurchaseKind.SmallRubyPack].amount);
        Assert.Same(bigPack, partner.prices[PurchaseKind.BigRubyPack]);
    }
}

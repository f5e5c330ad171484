/*
 * Checks that the artifact table has one entry per ArtifactKind, in enum order, and that entries
 * keep default values for fields they leave unset. Ring shows those defaults, while UltimateRuby
 * sets its own level cap, a zero upgrade cost and an expiry of 86400 seconds, which is one day.
 */
using System;
using Xunit;

public class ArtifactsTests {
    [Fact]
    public void TableEntriesKeepDefaultsForUnsetFields() {
        Assert.Equal(Enum.GetValues<ArtifactKind>(), ArtifactsSetup.Artifacts.Keys);

        var ring = ArtifactsSetup.Artifacts[ArtifactKind.Ring];
        Assert.Equal("Ring", ring.Icon);
        Assert.Equal(1, ring.SellPriceGold);
        Assert.Equal(100, ring.UpgradeCostGold);
        Assert.False(ring.CanSell);
        Assert.Equal(10, ring.MaxArtifactLevel);
        Assert.Null(ring.ExpireSeconds);
        Assert.Equal(1000, ring.GetArtifactBuyPrice(7));

        var ultimate = ArtifactsSetup.Artifacts[ArtifactKind.UltimateRuby];
        Assert.Equal(1, ultimate.MaxArtifactLevel);
        Assert.Equal(0, ultimate.UpgradeCostGold);
        Assert.Equal(86400f, ultimate.ExpireSeconds);
    }
}

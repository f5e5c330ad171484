using System.Collections.Generic;

public class PartnerSetup {
    public PartnerConfig currentPartnerConfig = new PartnerConfig();
}

/// <summary>
/// Logins a partner build offers and its prices; ProjectConfig.Prepare merges both in play mode.
/// </summary>
public class PartnerConfig {
    public bool canLoginWithFb;
    public bool canLoginWithGoogle;
    public bool canLoginWithKakao;
    public Dictionary<PurchaseKind, ItemPrice> prices = new Dictionary<PurchaseKind, ItemPrice>();
}

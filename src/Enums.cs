/// <summary>
/// Campaigns in play order; CampaignLevelIndex walks them in this order.
/// </summary>
public enum Campaign {
    /// <summary>
    /// None sorts below every real campaign, so GetPrevCampaign gives it when nothing earlier is in
    /// the table, and GetNextCampaign(None) starts from Meadow.
    /// </summary>
    None,
    Meadow,
    Swamp,
    Castle
}

public enum Flag {
    None,
    MapLog
}

public enum Language {
    None,
    English,
    German,
    Russian,
    Korean
}

public enum BuildTargetGroupDaldeRio {
    Unknown,
    Standalone,
    Android,
    iOS
}

/// <summary>
/// LegacyMobile is the default value, which an unknown quality name such as Ultra reads as in the
/// settings tests.
/// </summary>
public enum Quality {
    LegacyMobile,
    Good,
    Fantastic
}

public enum PartnerKind {
    None,
    Facebook,
    GooglePlus,
    Kakao
}

public enum PurchaseKind {
    None,
    SmallRubyPack,
    BigRubyPack
}

public enum ArtifactKind {
    UnlockerRuby,
    Crown,
    DeadlyRuby,
    Ring,
    Ruby,
    RubyRing,
    UltimateRuby
}

/// <summary>
/// Has no members, so only the default value 0 exists.
/// </summary>
public enum MonsterKind {
}

public enum Race {
}

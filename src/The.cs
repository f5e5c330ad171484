/// <summary>
/// Static locator for the game's shared objects. config stays null until the start loads the
/// ProjectConfig component and sets it.
/// </summary>
public static class The {
    public static ProjectConfig config;
    public static Campaigns campaigns = new Campaigns();
    public static CampaignSetup campaignSetup = new CampaignSetup();
    public static Setup setup = new Setup();
    public static PartnerSetup partnerSetup = new PartnerSetup();
}

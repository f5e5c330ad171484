/*
 * Holds project-wide settings as Unity inspector fields, reads and writes them as JSON through
 * Boomlagoon.JSON, and builds lookup tables from the serialized lists. Deserialize parses text and
 * hands the object to DeserializeJson, which overwrites fields on an existing instance.
 * SerializeJson writes fields back, leaving out null references and zero ints. Prepare turns the
 * lists into sets and dictionaries; HasFlag, GetLevelCount and UpdateLevelCount read those tables,
 * so Prepare must run before them. The three pair classes share the same Deserialize/Serialize
 * pattern and are the element types of the list fields.
 */
using System;
using System.Collections.Generic;
using Boomlagoon.JSON;
using UnityEngine;
using Object = UnityEngine.Object;

public class ProjectConfig : MonoBehaviour
{
    /// <summary>
    /// Neither JSON method reads or writes this field, so it keeps whatever the inspector assigned.
    /// </summary>
    public AllLevels allLevelsPrefab;
    public string levelsUpdateUrl;
    public string loadBalancerUrl;
    public string lobbyServerAddress;
    /// <summary>
    /// Forms the part after the dot in FullVersion; SerializeJson omits it when it is zero.
    /// </summary>
    public int LastBuildVersion;
    public string LastBuildMachine;
    public string LastBuildUser;
    public string BuildDate;
    public string Version;
    public List<Language> Languages;
    public List<Language> AudioLanguages;
    public BuildTargetGroupDaldeRio TargetPlatform;
    /// <summary>
    /// The Fantastic default applies only to inspector instances: DeserializeJson first sets
    /// LegacyMobile, so a JSON value that is missing, empty or unparsable ends at LegacyMobile.
    /// </summary>
    public Quality MaxQuality = Quality.Fantastic;
    public int adIDiOS;
    public int adIDAndroid;
    public string codename;
    public string bundleID;
    public string gameId;
    public string gameGroup;
    public string iOSAppID;
    public string gamePrefabsPath;
    public string adUnitId;
    public string houseAdId;
    public string appsFlyerKey;
    public string contentUrl;
    public string logsUrl;
    public string googleAnalyticsKey;
    public string googleAnalyticsAppName;
    public int rubiesPerGameBonus;
    public string skin;
    /// <summary>
    /// DeserializeJson first resets this to Language.None, so English survives only when the JSON
    /// names it.
    /// </summary>
    public Language defaultLanguage = Language.English;
    public string kakaoAppId;
    public string kakaoSecret;
    public string avocadoCpId;
    public string avocadoCpKey;
    /// <summary>
    /// Built by Prepare from flags, and null until then. HasFlag calls Contains on it, so calling
    /// HasFlag before Prepare throws NullReferenceException. Prepare uses a non-null value as its
    /// "already prepared" marker.
    /// </summary>
    private HashSet<Flag> flagsSet;
    /// <summary>
    /// Order and duplicates have no effect on HasFlag, because Prepare copies the entries into a
    /// HashSet.
    /// </summary>
    public List<Flag> flags = new List<Flag>();
    public PartnerKind partner;
    public string gcmSenderId;
    public string toastAppkey;
    public string unityVideoAdsGameId;
    public List<StringToStringPair> leaderboardsGooglePlay = new List<StringToStringPair>();
    /// <summary>
    /// Filled by Prepare from leaderboardsGooglePlay with Dictionary.Add, so two pairs with the
    /// same key make Prepare throw ArgumentException.
    /// </summary>
    internal Dictionary<string, string> leaderboardsGooglePlayDict;
    public List<CampaignToIntPair> levelCount = new List<CampaignToIntPair>();
    /// <summary>
    /// Seeded by Prepare from levelCount and raised later by UpdateLevelCount. Those updates are
    /// not written back to levelCount, so SerializeJson does not output them.
    /// </summary>
    internal Dictionary<Campaign, int> levelCountDict;
    public List<PartnerKind> supportedPartners;
    /// <summary>
    /// Prepare adds to this set but never clears it, so entries from an earlier Prepare remain
    /// after Reset.
    /// </summary>
    internal HashSet<PartnerKind> supportedPartnersSet = new HashSet<PartnerKind>();
    public string bannerUnitId;
    public List<PurchaseItemPricePair> prices;
    /// <summary>
    /// Assigned only while the application is playing and prices has at least one entry; otherwise
    /// it keeps its previous value, which may be null.
    /// </summary>
    internal Dictionary<PurchaseKind, ItemPrice> pricesMap;

    /// <summary>
    /// Fills the passed instance in place rather than creating one. If JsonObject.Parse yields
    /// null, DeserializeJson returns null and result is left untouched.
    /// </summary>
    public static ProjectConfig Deserialize(string s, ProjectConfig result)
    {
        return DeserializeJson(JsonObject.Parse(s), result);
    }

    /// <summary>
    /// Returns the same instance it was given. Scalar fields are always assigned, so whatever
    /// GetString or GetLong returns for an absent key replaces the current value. List fields are
    /// replaced only when their array is present; otherwise they are left as they were. The tables
    /// built by Prepare are not rebuilt here, and Prepare returns early once flagsSet exists, so
    /// Reset is needed to pick up new data.
    /// </summary>
    public static ProjectConfig DeserializeJson(JsonObject source, ProjectConfig result)
    {
        if (source == null)
            return null;
        result.levelsUpdateUrl = source.GetString("levelsUpdateUrl");
        result.loadBalancerUrl = source.GetString("loadBalancerUrl");
        result.lobbyServerAddress = source.GetString("lobbyServerAddress");
        // The long is cast without a check, so values outside the int range wrap; for example,
        // 4294967297 becomes 1.
        result.LastBuildVersion = (int)source.GetLong("LastBuildVersion");
        result.LastBuildMachine = source.GetString("LastBuildMachine");
        result.LastBuildUser = source.GetString("LastBuildUser");
        result.BuildDate = source.GetString("BuildDate");
        result.Version = source.GetString("Version");
        JSONArray languagesArray = source.GetArray("Languages");
        if (languagesArray != null)
        {
            result.Languages = new List<Language>();
            foreach (var i in languagesArray)
            {
                // Every array element yields one entry, so the list length always matches the JSON
                // array. An empty string stays None. A parse failure is logged and also stays
                // None. Enum.Parse is case-sensitive here, so "english" fails and becomes None.
                Language LanguagesItem = Language.None;
                try
                {
                    var stringValue = Utils.DecodeEncodedNonAsciiCharacters(i.Str);
                    if (stringValue != string.Empty)
                        LanguagesItem = (Language)Enum.Parse(typeof(Language), stringValue);
                }
                catch (Exception e)
                {
                    Debug.LogError("Enum parse error " + e);
                }
                result.Languages.Add(LanguagesItem);
            }
        }
        JSONArray audioLanguagesArray = source.GetArray("AudioLanguages");
        if (audioLanguagesArray != null)
        {
            result.AudioLanguages = new List<Language>();
            foreach (var i in audioLanguagesArray)
            {
                Language AudioLanguagesItem = Language.None;
                try
                {
                    var stringValue = Utils.DecodeEncodedNonAsciiCharacters(i.Str);
                    if (stringValue != string.Empty)
                        AudioLanguagesItem = (Language)Enum.Parse(typeof(Language), stringValue);
                }
                catch (Exception e)
                {
                    Debug.LogError("Enum parse error " + e);
                }
                result.AudioLanguages.Add(AudioLanguagesItem);
            }
        }
        // Preset before the try block, so a missing, empty or unparsable value leaves Unknown
        // instead of the old field value.
        result.TargetPlatform = BuildTargetGroupDaldeRio.Unknown;
        try
        {
            var stringValue = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("TargetPlatform"));
            if (stringValue != string.Empty)
                result.TargetPlatform = (BuildTargetGroupDaldeRio)Enum.Parse(typeof(BuildTargetGroupDaldeRio), stringValue);
        }
        catch (Exception e)
        {
            Debug.LogError("Enum parse error " + e);
        }
        result.MaxQuality = Quality.LegacyMobile;
        try
        {
            var stringValue = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("MaxQuality"));
            if (stringValue != string.Empty)
                result.MaxQuality = (Quality)Enum.Parse(typeof(Quality), stringValue);
        }
        catch (Exception e)
        {
            Debug.LogError("Enum parse error " + e);
        }
        result.adIDiOS = (int)source.GetLong("adIDiOS");
        result.adIDAndroid = (int)source.GetLong("adIDAndroid");
        result.codename = source.GetString("codename");
        result.bundleID = source.GetString("bundleID");
        result.gameId = source.GetString("gameId");
        result.gameGroup = source.GetString("gameGroup");
        result.iOSAppID = source.GetString("iOSAppID");
        result.gamePrefabsPath = source.GetString("gamePrefabsPath");
        result.adUnitId = source.GetString("adUnitId");
        result.houseAdId = source.GetString("houseAdId");
        result.appsFlyerKey = source.GetString("appsFlyerKey");
        result.contentUrl = source.GetString("contentUrl");
        result.logsUrl = source.GetString("logsUrl");
        result.googleAnalyticsKey = source.GetString("googleAnalyticsKey");
        result.googleAnalyticsAppName = source.GetString("googleAnalyticsAppName");
        result.rubiesPerGameBonus = (int)source.GetLong("rubiesPerGameBonus");
        result.skin = source.GetString("skin");
        // Same preset-then-parse pattern as TargetPlatform; the fallback here is None.
        result.defaultLanguage = Language.None;
        try
        {
            var stringValue = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("defaultLanguage"));
            if (stringValue != string.Empty)
                result.defaultLanguage = (Language)Enum.Parse(typeof(Language), stringValue);
        }
        catch (Exception e)
        {
            Debug.LogError("Enum parse error " + e);
        }
        result.kakaoAppId = source.GetString("kakaoAppId");
        result.kakaoSecret = source.GetString("kakaoSecret");
        result.avocadoCpId = source.GetString("avocadoCpId");
        result.avocadoCpKey = source.GetString("avocadoCpKey");
        JSONArray flagsArray = source.GetArray("flags");
        if (flagsArray != null)
        {
            // Replacing flags does not refresh flagsSet; HasFlag keeps answering from the old set
            // until Reset runs Prepare again.
            result.flags = new List<Flag>();
            foreach (var i in flagsArray)
            {
                Flag flagsItem = Flag.None;
                try
                {
                    var stringValue = Utils.DecodeEncodedNonAsciiCharacters(i.Str);
                    if (stringValue != string.Empty)
                        flagsItem = (Flag)Enum.Parse(typeof(Flag), stringValue);
                }
                catch (Exception e)
                {
                    Debug.LogError("Enum parse error " + e);
                }
                result.flags.Add(flagsItem);
            }
        }
        // A partner name that does not parse leaves PartnerKind.None and only logs the error.
        result.partner = PartnerKind.None;
        try
        {
            var stringValue = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("partner"));
            if (stringValue != string.Empty)
                result.partner = (PartnerKind)Enum.Parse(typeof(PartnerKind), stringValue);
        }
        catch (Exception e)
        {
            Debug.LogError("Enum parse error " + e);
        }
        result.gcmSenderId = source.GetString("gcmSenderId");
        result.toastAppkey = source.GetString("toastAppkey");
        result.unityVideoAdsGameId = source.GetString("unityVideoAdsGameId");
        JSONArray leaderboardsGooglePlayArray = source.GetArray("leaderboardsGooglePlay");
        if (leaderboardsGooglePlayArray != null)
        {
            result.leaderboardsGooglePlay = new List<StringToStringPair>();
            foreach (var i in leaderboardsGooglePlayArray)
            {
                // StringToStringPair.DeserializeJson returns null for a null object, and that null
                // is still added, so positions in the list match the JSON array.
                StringToStringPair leaderboardsGooglePlayItem = StringToStringPair.DeserializeJson(i.Obj);
                result.leaderboardsGooglePlay.Add(leaderboardsGooglePlayItem);
            }
        }
        JSONArray levelCountArray = source.GetArray("levelCount");
        if (levelCountArray != null)
        {
            result.levelCount = new List<CampaignToIntPair>();
            foreach (var i in levelCountArray)
            {
                // Each element becomes its own CampaignToIntPair; an unparsable campaign name
                // inside it becomes Campaign.None.
                CampaignToIntPair levelCountItem = CampaignToIntPair.DeserializeJson(i.Obj);
                result.levelCount.Add(levelCountItem);
            }
        }
        JSONArray supportedPartnersArray = source.GetArray("supportedPartners");
        if (supportedPartnersArray != null)
        {
            // Unlike the other lists, this field has no initializer, so it stays null until the
            // inspector or this array sets it; Prepare needs it to be non-null.
            result.supportedPartners = new List<PartnerKind>();
            foreach (var i in supportedPartnersArray)
            {
                PartnerKind supportedPartnersItem = PartnerKind.None;
                try
                {
                    var stringValue = Utils.DecodeEncodedNonAsciiCharacters(i.Str);
                    if (stringValue != string.Empty)
                        supportedPartnersItem = (PartnerKind)Enum.Parse(typeof(PartnerKind), stringValue);
                }
                catch (Exception e)
                {
                    Debug.LogError("Enum parse error " + e);
                }
                result.supportedPartners.Add(supportedPartnersItem);
            }
        }
        result.bannerUnitId = source.GetString("bannerUnitId");
        JSONArray pricesArray = source.GetArray("prices");
        if (pricesArray != null)
        {
            result.prices = new List<PurchaseItemPricePair>();
            foreach (var i in pricesArray)
            {
                // Each price entry parses its purchase kind and its nested ItemPrice separately;
                // see PurchaseItemPricePair.DeserializeJson.
                PurchaseItemPricePair pricesItem = PurchaseItemPricePair.DeserializeJson(i.Obj);
                result.prices.Add(pricesItem);
            }
        }
        return result;
    }

    public string Serialize()
    {
        var ret = SerializeJson();
        return ret.ToString();
    }

    /// <summary>
    /// Starts every object with a "_t" entry naming the type. Null strings, null lists and zero
    /// ints are left out. The four enum fields are always written, even at their default values.
    /// </summary>
    public JsonObject SerializeJson()
    {
        JsonObject ret = new JsonObject();
        ret.Add("_t", "ProjectConfig");
        if (this.levelsUpdateUrl != null) ret.Add("levelsUpdateUrl", this.levelsUpdateUrl);
        if (this.loadBalancerUrl != null) ret.Add("loadBalancerUrl", this.loadBalancerUrl);
        if (this.lobbyServerAddress != null) ret.Add("lobbyServerAddress", this.lobbyServerAddress);
        if (this.LastBuildVersion != default(int)) ret.Add("LastBuildVersion", this.LastBuildVersion);
        if (this.LastBuildMachine != null) ret.Add("LastBuildMachine", this.LastBuildMachine);
        if (this.LastBuildUser != null) ret.Add("LastBuildUser", this.LastBuildUser);
        if (this.BuildDate != null) ret.Add("BuildDate", this.BuildDate);
        if (this.Version != null) ret.Add("Version", this.Version);
        if (this.Languages != null)
        {
            var jsonArrayLanguages = new JSONArray();
            foreach (var i in this.Languages)
            {
                // Enum values are written by name, which matches what Enum.Parse reads back in
                // DeserializeJson.
                jsonArrayLanguages.Add(i.ToString());
            }
            ret.Add("Languages", jsonArrayLanguages);
        }
        if (this.AudioLanguages != null)
        {
            var jsonArrayAudioLanguages = new JSONArray();
            foreach (var i in this.AudioLanguages)
            {
                jsonArrayAudioLanguages.Add(i.ToString());
            }
            ret.Add("AudioLanguages", jsonArrayAudioLanguages);
        }
        // Written even when the value is Unknown, so the key is always present in the output.
        ret.Add("TargetPlatform", Utils.EncodeNonAsciiCharacters(this.TargetPlatform.ToString()));
        ret.Add("MaxQuality", Utils.EncodeNonAsciiCharacters(this.MaxQuality.ToString()));
        if (this.adIDiOS != default(int)) ret.Add("adIDiOS", this.adIDiOS);
        if (this.adIDAndroid != default(int)) ret.Add("adIDAndroid", this.adIDAndroid);
        if (this.codename != null) ret.Add("codename", this.codename);
        if (this.bundleID != null) ret.Add("bundleID", this.bundleID);
        if (this.gameId != null) ret.Add("gameId", this.gameId);
        if (this.gameGroup != null) ret.Add("gameGroup", this.gameGroup);
        if (this.iOSAppID != null) ret.Add("iOSAppID", this.iOSAppID);
        if (this.gamePrefabsPath != null) ret.Add("gamePrefabsPath", this.gamePrefabsPath);
        if (this.adUnitId != null) ret.Add("adUnitId", this.adUnitId);
        if (this.houseAdId != null) ret.Add("houseAdId", this.houseAdId);
        if (this.appsFlyerKey != null) ret.Add("appsFlyerKey", this.appsFlyerKey);
        if (this.contentUrl != null) ret.Add("contentUrl", this.contentUrl);
        if (this.logsUrl != null) ret.Add("logsUrl", this.logsUrl);
        if (this.googleAnalyticsKey != null) ret.Add("googleAnalyticsKey", this.googleAnalyticsKey);
        if (this.googleAnalyticsAppName != null) ret.Add("googleAnalyticsAppName", this.googleAnalyticsAppName);
        if (this.rubiesPerGameBonus != default(int)) ret.Add("rubiesPerGameBonus", this.rubiesPerGameBonus);
        if (this.skin != null) ret.Add("skin", this.skin);
        ret.Add("defaultLanguage", Utils.EncodeNonAsciiCharacters(this.defaultLanguage.ToString()));
        if (this.kakaoAppId != null) ret.Add("kakaoAppId", this.kakaoAppId);
        if (this.kakaoSecret != null) ret.Add("kakaoSecret", this.kakaoSecret);
        if (this.avocadoCpId != null) ret.Add("avocadoCpId", this.avocadoCpId);
        if (this.avocadoCpKey != null) ret.Add("avocadoCpKey", this.avocadoCpKey);
        if (this.flags != null)
        {
            var jsonArrayFlags = new JSONArray();
            foreach (var i in this.flags)
            {
                jsonArrayFlags.Add(i.ToString());
            }
            ret.Add("flags", jsonArrayFlags);
        }
        ret.Add("partner", Utils.EncodeNonAsciiCharacters(this.partner.ToString()));
        if (this.gcmSenderId != null) ret.Add("gcmSenderId", this.gcmSenderId);
        if (this.toastAppkey != null) ret.Add("toastAppkey", this.toastAppkey);
        if (this.unityVideoAdsGameId != null) ret.Add("unityVideoAdsGameId", this.unityVideoAdsGameId);
        if (this.leaderboardsGooglePlay != null)
        {
            var jsonArrayLeaderboardsGooglePlay = new JSONArray();
            foreach (var i in this.leaderboardsGooglePlay)
            {
                // Null entries are written as JSON null instead of being skipped, which keeps
                // positions in the array aligned with the list.
                if (i != null)
                    jsonArrayLeaderboardsGooglePlay.Add(new JSONValue(i.SerializeJson()));
                else jsonArrayLeaderboardsGooglePlay.Add(new JSONValue((JsonObject)null));
            }
            ret.Add("leaderboardsGooglePlay", jsonArrayLeaderboardsGooglePlay);
        }
        if (this.levelCount != null)
        {
            var jsonArrayLevelCount = new JSONArray();
            foreach (var i in this.levelCount)
            {
                if (i != null)
                    jsonArrayLevelCount.Add(new JSONValue(i.SerializeJson()));
                else jsonArrayLevelCount.Add(new JSONValue((JsonObject)null));
            }
            ret.Add("levelCount", jsonArrayLevelCount);
        }
        if (this.supportedPartners != null)
        {
            var jsonArraySupportedPartners = new JSONArray();
            foreach (var i in this.supportedPartners)
            {
                jsonArraySupportedPartners.Add(i.ToString());
            }
            ret.Add("supportedPartners", jsonArraySupportedPartners);
        }
        if (this.bannerUnitId != null) ret.Add("bannerUnitId", this.bannerUnitId);
        if (this.prices != null)
        {
            var jsonArrayPrices = new JSONArray();
            foreach (var i in this.prices)
            {
                if (i != null)
                    jsonArrayPrices.Add(new JSONValue(i.SerializeJson()));
                else jsonArrayPrices.Add(new JSONValue((JsonObject)null));
            }
            ret.Add("prices", jsonArrayPrices);
        }
        return ret;
    }

    /// <summary>
    /// Joins Version and LastBuildVersion with a dot. For example, "1.4" and 57 give "1.4.57". A
    /// null Version gives ".57".
    /// </summary>
    public string FullVersion
    {
        get { return String.Format("{0}.{1}", Version, LastBuildVersion); }
    }

    /// <summary>
    /// Clearing flagsSet removes Prepare's early-return guard, so every table is rebuilt from the
    /// current lists. supportedPartnersSet is not cleared, so it only gains entries.
    /// </summary>
    public void Reset()
    {
        flagsSet = null;
        Prepare();
    }

    /// <summary>
    /// Does the work only once: later calls return as soon as flagsSet is non-null. flagsSet is
    /// built before the dictionaries, and the dictionaries are recreated on each full run.
    /// </summary>
    public void Prepare()
    {
        Debug.Log("Prepare start");
        if (flagsSet != null)
            return;
        // Reached only on the first Prepare or after Reset, because the guard above returns first.
        CommonScript.SetDeviceID();
        flagsSet = new HashSet<Flag>();
        if (flags != null)
            foreach (Flag flag in flags)
                flagsSet.Add(flag);
        leaderboardsGooglePlayDict = new Dictionary<string, string>();
        // There is no null check here, unlike the flags loop. This relies on the list initializers
        // or DeserializeJson having supplied a list. A null entry in the list would be
        // dereferenced.
        foreach (StringToStringPair leaderboardsGooglePlayItem in leaderboardsGooglePlay)
            leaderboardsGooglePlayDict.Add(leaderboardsGooglePlayItem.key, leaderboardsGooglePlayItem.value);
        levelCountDict = new Dictionary<Campaign, int>();
        foreach (CampaignToIntPair levelCountItem in levelCount)
            levelCountDict.Add(levelCountItem.key, levelCountItem.value);
        // Throws NullReferenceException if supportedPartners was never assigned.
        supportedPartners.ForEach(kind => supportedPartnersSet.Add(kind));
        // False in the editor outside play mode. In that case partner logins and prices are
        // skipped, and pricesMap keeps its previous value.
        if (Application.isPlaying)
        {
            if (The.partnerSetup.currentPartnerConfig.canLoginWithFb)
                supportedPartnersSet.Add(PartnerKind.Facebook);
            if (The.partnerSetup.currentPartnerConfig.canLoginWithGoogle)
                supportedPartnersSet.Add(PartnerKind.GooglePlus);
            if (The.partnerSetup.currentPartnerConfig.canLoginWithKakao)
                supportedPartnersSet.Add(PartnerKind.Kakao);
            Debug.Log("prepare");
            if (prices != null && prices.Count > 0)
            {
                // The DictionaryFixed instance is stored in a field typed as Dictionary, so this
                // field is also the type that HasFlag-style lookups would see.
                pricesMap = new DictionaryFixed<PurchaseKind, ItemPrice>();
                foreach (PurchaseItemPricePair pricesItem in prices)
                {
                    pricesMap.Add(pricesItem.purchaseKind, pricesItem.value);
                    // Copies each price into the current partner configuration through the
                    // indexer, overwriting any entry that already exists for that purchase kind.
                    The.partnerSetup.currentPartnerConfig.prices[pricesItem.purchaseKind] = pricesItem.value;
                }
            }
        }
    }

    /// <summary>
    /// Requires Prepare to have run; before that, flagsSet is null.
    /// </summary>
    public bool HasFlag(Flag flag)
    {
        return flagsSet.Contains(flag);
    }

    /// <summary>
    /// A campaign that is not listed returns 0 instead of throwing. Requires Prepare to have built
    /// levelCountDict.
    /// </summary>
    public int GetLevelCount(Campaign campaign)
    {
        int count;
        if (levelCountDict.TryGetValue(campaign, out count))
            return count;
        return 0;
    }

    /// <summary>
    /// Keeps the larger value. If a campaign is stored at 5, index 8 raises it to 8, while index 3
    /// leaves it at 5. A campaign not seen before is added with index as given, even if index is 0
    /// or negative.
    /// </summary>
    public void UpdateLevelCount(Campaign campaign, int index)
    {
        int count;
        if (levelCountDict.TryGetValue(campaign, out count))
        {
            if (count < index) levelCountDict[campaign] = index;
        }
        else levelCountDict.Add(campaign, index);
    }
}

/// <summary>
/// Marked Serializable so Unity can show and store lists of it on ProjectConfig in the inspector.
/// </summary>
[Serializable]
public class StringToStringPair
{
    public string key;
    public string value;

    public static StringToStringPair Deserialize(string s)
    {
        return DeserializeJson(JsonObject.Parse(s));
    }

    /// <summary>
    /// Unlike ProjectConfig, this creates a new instance on every call. A null source gives null
    /// instead of an empty pair.
    /// </summary>
    public static StringToStringPair DeserializeJson(JsonObject source)
    {
        if (source == null)
            return null;
        StringToStringPair result = new StringToStringPair();
        result.key = source.GetString("key");
        result.value = source.GetString("value");
        return result;
    }


    public string Serialize()
    {
        var ret = SerializeJson();
        return ret.ToString();
    }

    public JsonObject SerializeJson()
    {
        JsonObject ret = new JsonObject();
        ret.Add("_t", "StringToStringPair");
        // A null key or value is omitted, so the output may have only the "_t" entry.
        if (this.key != null) ret.Add("key", this.key);
        if (this.value != null) ret.Add("value", this.value);
        return ret;
    }
}

[Serializable]
public class CampaignToIntPair
{
    public Campaign key;
    public int value;

    public static CampaignToIntPair Deserialize(string s)
    {
        return DeserializeJson(JsonObject.Parse(s));
    }

    public static CampaignToIntPair DeserializeJson(JsonObject source)
    {
        if (source == null)
            return null;
        CampaignToIntPair result = new CampaignToIntPair();
        // Preset before parsing, so an absent, empty or unknown campaign name becomes
        // Campaign.None and is logged.
        result.key = Campaign.None;
        try
        {
            var stringValue = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("key"));
            if (stringValue != string.Empty)
                result.key = (Campaign)Enum.Parse(typeof(Campaign), stringValue);
        }
        catch (Exception e)
        {
            Debug.LogError("Enum parse error " + e);
        }
        // Truncating cast; values outside the int range wrap, as they do for ProjectConfig's int
        // fields.
        result.value = (int)source.GetLong("value");
        return result;
    }


    public string Serialize()
    {
        var ret = SerializeJson();
        return ret.ToString();
    }

    public JsonObject SerializeJson()
    {
        JsonObject ret = new JsonObject();
        ret.Add("_t", "CampaignToIntPair");
        // The key is always written, even when it is Campaign.None, which lets DeserializeJson
        // restore the same enum name.
        ret.Add("key", Utils.EncodeNonAsciiCharacters(this.key.ToString()));
        // A zero count is omitted from the output.
        if (this.value != default(int)) ret.Add("value", this.value);
        return ret;
    }
}

[Serializable]
public class PurchaseItemPricePair
{
    public PurchaseKind purchaseKind;
    public ItemPrice value;

    public static PurchaseItemPricePair Deserialize(string s)
    {
        return DeserializeJson(JsonObject.Parse(s));
    }

    public static PurchaseItemPricePair DeserializeJson(JsonObject source)
    {
        if (source == null)
            return null;
        PurchaseItemPricePair result = new PurchaseItemPricePair();
        // Preset before parsing, so a failed parse leaves PurchaseKind.None. Prepare would then
        // key pricesMap under None.
        result.purchaseKind = PurchaseKind.None;
        try
        {
            var stringValue = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("purchaseKind"));
            if (stringValue != string.Empty)
                result.purchaseKind = (PurchaseKind)Enum.Parse(typeof(PurchaseKind), stringValue);
        }
        catch (Exception e)
        {
            Debug.LogError("Enum parse error " + e);
        }
        // If the "value" object is absent, value stays null, and SerializeJson omits it in turn.
        JsonObject valueObj = source.GetObject("value");
        if (valueObj != null)
        {
            result.value = ItemPrice.DeserializeJson(valueObj);
        }
        return result;
    }


    public string Serialize()
    {
        var ret = SerializeJson();
        return ret.ToString();
    }

    public JsonObject SerializeJson()
    {
        JsonObject ret = new JsonObject();
        ret.Add("_t", "PurchaseItemPricePair");
        // The purchase kind is always written, even when it is None.
        ret.Add("purchaseKind", Utils.EncodeNonAsciiCharacters(this.purchaseKind.ToString()));
        if (this.value != null) ret.Add("value", this.value.SerializeJson());
        return ret;
    }
}

using System.Collections.Generic;

public class Setup {
    /// <summary>
    /// Stars a level can earn.
    /// </summary>
    public int maxStars = 3;
}

/// <summary>
/// Progress in one campaign: levelScores maps a level index to its score.
/// </summary>
public class CampaignInfo {
    public Dictionary<int, int> levelScores;
    public int lastLevel;
}

public class DictionaryFixed<TKey, TValue> : Dictionary<TKey, TValue> {
}

public class LevelConfigAbstract {
    public Campaign Campaign;
    public int Index;
}

public class LevelRequirements {
}

public class Artifact {
}

public struct lfloat {
}

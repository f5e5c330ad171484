using UnityEngine;
using Xunit;

// The tests share The, Application.isPlaying and Camera.current, so none run in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestConfig {
    /// <summary>
    /// Level counts 10, 12 and 5 for the three campaigns.
    /// </summary>
    public const string Levels = """
        {"supportedPartners": [], "levelCount": [{"key": "Meadow", "value": 10},
            {"key": "Swamp", "value": 12}, {"key": "Castle", "value": 5}]}
        """;

    /// <summary>
    /// Loads settings as the start does: a ProjectConfig component filled from JSON, set as
    /// The.config and prepared.
    /// </summary>
    public static ProjectConfig Load(string json) {
        var config = new GameObject().AddComponent<ProjectConfig>();
        ProjectConfig.Deserialize(json, config);
        The.config = config;
        config.Prepare();
        return config;
    }
}

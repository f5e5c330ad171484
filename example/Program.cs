using System;
using System.IO;
using UnityEngine;

// Does the engine's part: loads the settings file named by the first argument, prints the
// settings and the level map, then renders one water tile for one camera.
Application.isPlaying = true;
var config = new GameObject().AddComponent<ProjectConfig>();
ProjectConfig.Deserialize(File.ReadAllText(args[0]), config);
The.config = config;
config.Prepare();
Console.WriteLine("Version " + config.FullVersion);
Console.WriteLine(config.Serialize());
CampaignLevelIndex level;
for (int total = 1; (level = CampaignLevelIndex.GetCampaignLevelIndex(total)) != null; total++) {
    Console.WriteLine("Level " + total + ": " + level);
}

var water = new GameObject();
var reflection = water.AddComponent<PlanarReflection>();
var waterBase = water.AddComponent<WaterBase>();
var tile = new GameObject().AddComponent<WaterTile>();
tile.transform.parent = water.transform;
tile.Start();
Camera.current = new GameObject().AddComponent<Camera>();
tile.OnWillRenderObject();
Console.WriteLine("PlanarReflection got the tile: " + (reflection.lastTile == tile.transform)
    + ", the camera: " + (reflection.lastCamera == Camera.current));
Console.WriteLine("WaterBase got the tile: " + (waterBase.lastTile == tile.transform)
    + ", the camera: " + (waterBase.lastCamera == Camera.current));

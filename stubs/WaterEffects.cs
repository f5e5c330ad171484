// Stand-ins for the engine's water effects, which render and cannot run here: each only keeps the
// last tile and camera that a WaterTile handed it.
using UnityEngine;

public class WaterEffectStandIn : MonoBehaviour {
    public Transform lastTile;
    public Camera lastCamera;

    public void WaterTileBeingRendered(Transform tile, Camera camera) {
        lastTile = tile;
        lastCamera = camera;
    }
}

public class PlanarReflection : WaterEffectStandIn {
}

public class WaterBase : WaterEffectStandIn {
}

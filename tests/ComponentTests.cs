/*
 * Tests WaterTile, which on Start picks its reflection and water effects and on render hands its
 * transform and the current camera to them. Also tests the prefab holder's self-registration. Each
 * test builds GameObjects by hand and calls Start and OnWillRenderObject directly, because nothing
 * drives them here.
 */
using UnityEngine;
using Xunit;

public class ComponentTests {
    [Fact]
    public void WaterTileHandsItselfAndTheCameraToTheEffectsOnItsParent() {
        var water = new GameObject();
        var reflection = water.AddComponent<PlanarReflection>();
        var waterBase = water.AddComponent<WaterBase>();
        var tileObject = new GameObject();
        // The tile's own PlanarReflection is passed over, since the parent's one is the one
        // expected.
        tileObject.AddComponent<PlanarReflection>();
        tileObject.transform.parent = water.transform;
        var tile = tileObject.AddComponent<WaterTile>();
        tile.Start();
        // Camera.current is a shared static, so later tests see this camera.
        Camera.current = new GameObject().AddComponent<Camera>();

        tile.OnWillRenderObject();

        Assert.Same(reflection, tile.reflection);
        Assert.Same(tile.transform, reflection.lastTile);
        Assert.Same(Camera.current, reflection.lastCamera);
        Assert.Same(tile.transform, waterBase.lastTile);
        Assert.Same(Camera.current, waterBase.lastCamera);
    }

    [Fact]
    public void WaterTileWithoutParentUsesItsOwnEffectsAndKeepsFieldsSet() {
        var tileObject = new GameObject();
        var waterBase = tileObject.AddComponent<WaterBase>();
        tileObject.AddComponent<PlanarReflection>();
        var tile = tileObject.AddComponent<WaterTile>();
        var reflection = new GameObject().AddComponent<PlanarReflection>();
        // A reflection set before Start is kept, so Start fills only empty fields; waterBase was
        // left empty and comes from the tile's own object.
        tile.reflection = reflection;

        tile.Start();

        Assert.Same(reflection, tile.reflection);
        Assert.Same(waterBase, tile.waterBase);
    }

    [Fact]
    public void PrefabHolderRegistersItselfOnAwake() {
        var prefabs = new GameObject().AddComponent<GamePrefabsAbstract>();

        // Awake runs inside AddComponent, so the static is set right away.
        Assert.Same(prefabs, GamePrefabsAbstract.instanceAbstract);
    }
}

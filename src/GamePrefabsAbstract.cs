/*
 * Publishes the most recently awakened instance through a static field for global access.
 */
using UnityEngine;

public class GamePrefabsAbstract : MonoBehaviour {
    public static GamePrefabsAbstract instanceAbstract;

    public TutorialScreen tutorialScreen;
    protected virtual void Awake() {
        instanceAbstract = this;
    }
}

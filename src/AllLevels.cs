/*
 * An empty MonoBehaviour that holds no fields and runs no code.
 */
using UnityEngine;

public class AllLevels : MonoBehaviour {
}

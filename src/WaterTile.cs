/*
 * Runs in edit mode as well as play mode. On Start it finds PlanarReflection and WaterBase on the
 * parent, or on itself when it has no parent, unless they are already assigned.
 */
using UnityEngine;

[ExecuteInEditMode]
public class WaterTile : MonoBehaviour {
	public PlanarReflection reflection;
	public WaterBase waterBase;

	public void Start() {
		AcquireComponents();
	}


	void AcquireComponents() {
		if (!reflection) {
			if (transform.parent) {
				reflection = transform.parent.GetComponent<PlanarReflection>();
			} else {
				reflection = transform.GetComponent<PlanarReflection>();
			}
		}

		if (!waterBase) {
			if (transform.parent) {
				waterBase = transform.parent.GetComponent<WaterBase>();
			} else {
				waterBase = transform.GetComponent<WaterBase>();
			}
		}
	}
	
	/// <summary>
	/// Called by Unity for each camera about to render this object; passes the tile and that camera
	/// to whichever components were found.
	/// </summary>
	public void OnWillRenderObject() {
		if (reflection) {
			reflection.WaterTileBeingRendered(transform, Camera.current);	
		}
		
		if (waterBase) {
			waterBase.WaterTileBeingRendered(transform, Camera.current);	
		}
	}
}

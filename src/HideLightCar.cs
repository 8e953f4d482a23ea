/*
 * Deactivates its GameObject when the loaded scene is "Level-3" or "Level-4"; in other scenes it
 * stays active.
 */
using UnityEngine;
public class HideLightCar : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	void Update () {
	if (Application.loadedLevelName == "Level-4") {
			gameObject.SetActive (false);
		}
		if (Application.loadedLevelName == "Level-3") {
			gameObject.SetActive (false);
		}
	}
}

/*
 * Destroys any object tagged "CarSystem" that enters this trigger.
 */
using UnityEngine;
public class LimtedLine : MonoBehaviour {
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "CarSystem") {
			Destroy (col.gameObject);
		}
	}
}

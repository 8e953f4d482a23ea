/*
 * When the player enters this trigger, one randomly chosen piece from AnotherPlans is moved to
 * SpawnPoint.
 */
using UnityEngine;
public class MapMoving : MonoBehaviour {
	public GameObject[] AnotherPlans;
	public int PlanNumpers;
	public Transform SpawnPoint;
	void Start(){
	}
	// Update is called once per frame
	void Update () {
		// The int overload excludes the upper bound, so the index always falls between 0 and
		// Length-1.
		PlanNumpers = Random.Range (0, AnotherPlans.Length);
	}
	void OnTriggerEnter(Collider Col){
		if (Col.gameObject.tag == "Player") {
			print ("Spawn Plan");
			AnotherPlans [PlanNumpers].transform.position = SpawnPoint.position;
		}
	}
}

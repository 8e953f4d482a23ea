/*
 * Spawns traffic ahead of the player. It keeps itself and three spawn points 90 units in front of
 * the player, and whenever the countdown runs out it instantiates a random car at a random point,
 * unless GmScript.CarCrashing is set. The next interval shrinks as the player speeds up.
 */
using UnityEngine;
public class SpawnCars : MonoBehaviour {
	private GameObject Player;
	public Vector3[] SpawnPoint;
	public GameObject[] Cars;
	public float SpawnTime;
	public float NextSpawnAt = 2f;
	void Start(){
		Player=GameObject.FindWithTag("Player");
		PC=GameObject.FindWithTag("Player").GetComponent<PlayerControl>();}
	PlayerControl PC;
	public float PlayerSpeedFloat;// Update is called once per frame
	void Update () {
		PlayerSpeedFloat = PC.PlayerSpeed;
		transform.position = new Vector3 (0, 9f, Player.transform.position.z + 90f);
		// Only z follows the player; the x and y of these three points keep their Inspector
		// values.
		SpawnPoint [0].z = Player.transform.position.z + 90f;
		SpawnPoint [1].z = Player.transform.position.z + 90f;
		SpawnPoint [2].z = Player.transform.position.z + 90f;
		SpawnTime -= Time.deltaTime;
		if (SpawnTime <= 0&&!GmScript.CarCrashing) {
			// The countdown restarts with the interval chosen on earlier frames; the new speed
			// band only affects later spawns.
			SpawnTime = NextSpawnAt;
			Instantiate(Cars[Random.Range(0,Cars.Length)],SpawnPoint[Random.Range(0,SpawnPoint.Length)],Quaternion.identity);
		}
		// At speed 20 the next gap is 1.5 to 2 seconds, and at 40 it is 0.4 to 0.6 seconds. Speeds
		// between bands, such as 15.5, and speeds above 43 keep the previous interval.
		if (PlayerSpeedFloat <= 15) {
			NextSpawnAt = Random.Range (3.5f, 4f);
		}
		if (PlayerSpeedFloat <= 25&&PlayerSpeedFloat>=16) {
			NextSpawnAt = Random.Range (1.5f, 2f);
		}
		if (PlayerSpeedFloat <= 35&&PlayerSpeedFloat>=26) {
			NextSpawnAt = Random.Range (.7f, .9f);
		}
		if (PlayerSpeedFloat <= 43&&PlayerSpeedFloat>=36) {
			NextSpawnAt = Random.Range (.4f,.6f);
		}
	}
}

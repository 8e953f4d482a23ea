using UnityEngine;
/// <summary>
/// The player's car: speeds up to its top speed, or slows while the brake is held, steers within
/// the lanes, and on hitting traffic stops, ends the run and banks the run's money.
/// </summary>
public class PlayerControl : MonoBehaviour {
	public static float TopSpeedCar;
	public static float BrakePower;
	public static float acceleration;
	public float PlayerSpeed;
	public float SteerSpeed = 6f;
	public float RoadSide = 3f;
	public GameControl GC;
	private bool Bracking = false;
	// Update is called once per frame
	void Update () {
		if (!GmScript.CarCrashing) {
			PlayerSpeed = Mathf.Clamp (PlayerSpeed + (Bracking ? -BrakePower : acceleration) * Time.deltaTime, 0, TopSpeedCar);
			Vector3 Pos = transform.position;
			Pos.x = Mathf.Clamp (Pos.x + Input.GetAxis ("Horizontal") * SteerSpeed * Time.deltaTime, -RoadSide, RoadSide);
			Pos.z += PlayerSpeed * Time.deltaTime;
			transform.position = Pos;
		}
	}
	public void BrackDown(){
		Bracking = true;
	}
	public void BrackUp(){
		Bracking = false;
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "CarSystem" && !GmScript.CarCrashing) {
			PlayerSpeed = 0;
			GmScript.CarCrashing = true;
			GC.PlayerCrashing = true;
			PlayerPrefs.SetInt ("MyMony", PlayerPrefs.GetInt ("MyMony") + (int)ScoreGams.MyMoney);
		}
	}
}

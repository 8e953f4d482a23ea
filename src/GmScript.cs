/*
 * Sets up a level for the car saved under "MyCarIs". It keeps the screen awake, clears the static
 * CarCrashing flag and picks that car's GameObject. It then writes top speed, brake power and
 * acceleration into PlayerControl's static fields from a table keyed by car number and by that
 * car's saved upgrade level. Each car has its own PlayerPrefs key for its level, and each of the
 * levels 0 to 3 carries fixed values. Update then keeps the chosen car active every frame.
 */
using UnityEngine;
public class GmScript : MonoBehaviour {
	/// <summary>
	/// One entry per selectable car, indexed by the saved car number; Start has stat branches for
	/// numbers 0 to 8.
	/// </summary>
	public GameObject[] PlayerCar;
	public GameObject CarActive;
	public int CarNumper;
	/// <summary>
	/// The flag is static so other scripts can read it without a reference, and SpawnCars stops
	/// spawning while it is true. Static fields outlive a scene reload, which is why Start resets
	/// it.
	/// </summary>
	public static bool CarCrashing = false;
	void Start(){
		// Stops the device screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		CarNumper = PlayerPrefs.GetInt ("MyCarIs");
		// Cleared first, so a reloaded level does not start with the previous run's true value.
		CarCrashing = false;
		// The saved number must lie within the length of PlayerCar.
		CarActive = PlayerCar [CarNumper];
		// Each block pairs one car number with its own upgrade key; level 0 is the unupgraded car
		// and level 3 the top tier. If the key holds any other value, or the car number is above
		// 8, no branch matches, and PlayerControl keeps whatever static values it already had.
		if (CarNumper == 0) {
			// Car 0 climbs from 20, 3 and 5 at level 0 to 30, 6 and 8 at level 3, for top speed,
			// brake and acceleration.
			if (PlayerPrefs.GetInt ("marotePU") == 0) {
				PlayerControl.TopSpeedCar = 20f;
				PlayerControl.BrakePower = 3f;
				PlayerControl.acceleration = 5f;
			}if (PlayerPrefs.GetInt ("marotePU") == 1) {
				PlayerControl.TopSpeedCar = 23f;
				PlayerControl.BrakePower = 4f;
				PlayerControl.acceleration =6f;
			}if (PlayerPrefs.GetInt ("marotePU") == 2) {
				PlayerControl.TopSpeedCar = 27f;
				PlayerControl.BrakePower = 5f;
				PlayerControl.acceleration = 7f;
			}if (PlayerPrefs.GetInt ("marotePU") == 3) {
				PlayerControl.TopSpeedCar = 30f;
				PlayerControl.BrakePower = 6f;
				PlayerControl.acceleration = 8f;
			}
		}if (CarNumper == 1) {
			// Car 1's acceleration stays at 7 for both levels 1 and 2; only top speed and brake
			// rise between those tiers.
			if (PlayerPrefs.GetInt ("CorsaPU") == 0) {
				PlayerControl.TopSpeedCar = 22.5f;
				PlayerControl.BrakePower = 4f;
				PlayerControl.acceleration = 6f;
			}if (PlayerPrefs.GetInt ("CorsaPU") == 1) {
				PlayerControl.TopSpeedCar = 25f;
				PlayerControl.BrakePower = 5f;
				PlayerControl.acceleration =7f;
			}if (PlayerPrefs.GetInt ("CorsaPU") == 2) {
				PlayerControl.TopSpeedCar = 28f;
				PlayerControl.BrakePower = 6f;
				PlayerControl.acceleration = 7f;
			}if (PlayerPrefs.GetInt ("CorsaPU") == 3) {
				PlayerControl.TopSpeedCar = 32f;
				PlayerControl.BrakePower = 7f;
				PlayerControl.acceleration = 8f;
			}
		}if (CarNumper == 2) {
			if (PlayerPrefs.GetInt ("ShahenPU") == 0) {
				PlayerControl.TopSpeedCar = 24.5f;
				PlayerControl.BrakePower = 4.5f;
				PlayerControl.acceleration = 6.5f;
			}if (PlayerPrefs.GetInt ("ShahenPU") == 1) {
				PlayerControl.TopSpeedCar = 27f;
				PlayerControl.BrakePower = 5.5f;
				PlayerControl.acceleration =7.5f;
			}if (PlayerPrefs.GetInt ("ShahenPU") == 2) {
				PlayerControl.TopSpeedCar = 29f;
				PlayerControl.BrakePower = 6.5f;
				PlayerControl.acceleration = 8.5f;
			}if (PlayerPrefs.GetInt ("ShahenPU") == 3) {
				PlayerControl.TopSpeedCar = 33f;
				PlayerControl.BrakePower = 7.5f;
				PlayerControl.acceleration = 9f;
			}
		}if (CarNumper == 3) {
			// Each car's level-0 values sit at or above the previous car's, so a higher car number
			// starts stronger.
			if (PlayerPrefs.GetInt ("GetzPU") == 0) {
				PlayerControl.TopSpeedCar = 25f;
				PlayerControl.BrakePower = 5f;
				PlayerControl.acceleration = 7f;
			}if (PlayerPrefs.GetInt ("GetzPU") == 1) {
				PlayerControl.TopSpeedCar = 27f;
				PlayerControl.BrakePower = 6f;
				PlayerControl.acceleration =7.5f;
			}if (PlayerPrefs.GetInt ("GetzPU") == 2) {
				PlayerControl.TopSpeedCar = 30f;
				PlayerControl.BrakePower = 7f;
				PlayerControl.acceleration = 8.5f;
			}if (PlayerPrefs.GetInt ("GetzPU") == 3) {
				PlayerControl.TopSpeedCar = 33.5f;
				PlayerControl.BrakePower = 8f;
				PlayerControl.acceleration = 9f;
			}
		}if (CarNumper == 4) {
			if (PlayerPrefs.GetInt ("DaewooPU") == 0) {
				PlayerControl.TopSpeedCar = 27.5f;
				PlayerControl.BrakePower = 5.5f;
				PlayerControl.acceleration = 7.5f;
			}if (PlayerPrefs.GetInt ("DaewooPU") == 1) {
				PlayerControl.TopSpeedCar = 29f;
				PlayerControl.BrakePower = 6.5f;
				PlayerControl.acceleration =8f;
			}if (PlayerPrefs.GetInt ("DaewooPU") == 2) {
				PlayerControl.TopSpeedCar = 32f;
				PlayerControl.BrakePower = 7.5f;
				PlayerControl.acceleration = 9f;
			}if (PlayerPrefs.GetInt ("DaewooPU") == 3) {
				PlayerControl.TopSpeedCar = 34f;
				PlayerControl.BrakePower = 8f;
				PlayerControl.acceleration = 9.5f;
			}
		}if (CarNumper == 5) {
			if (PlayerPrefs.GetInt ("IpezaPU") == 0) {
				PlayerControl.TopSpeedCar = 30f;
				PlayerControl.BrakePower = 6f;
				PlayerControl.acceleration = 8f;
			}if (PlayerPrefs.GetInt ("IpezaPU") == 1) {
				PlayerControl.TopSpeedCar = 32f;
				PlayerControl.BrakePower = 7f;
				PlayerControl.acceleration =8.5f;
			}if (PlayerPrefs.GetInt ("IpezaPU") == 2) {
				PlayerControl.TopSpeedCar = 33f;
				PlayerControl.BrakePower = 8f;
				PlayerControl.acceleration = 9f;
			}if (PlayerPrefs.GetInt ("IpezaPU") == 3) {
				PlayerControl.TopSpeedCar = 35f;
				PlayerControl.BrakePower = 8.5f;
				PlayerControl.acceleration = 10f;
			}
		}if (CarNumper == 6) {
			if (PlayerPrefs.GetInt ("AccentPU") == 0) {
				PlayerControl.TopSpeedCar = 32.5f;
				PlayerControl.BrakePower =7f;
				PlayerControl.acceleration = 8.5f;
			}if (PlayerPrefs.GetInt ("AccentPU") == 1) {
				PlayerControl.TopSpeedCar = 33f;
				PlayerControl.BrakePower = 7.5f;
				PlayerControl.acceleration =9f;
			}if (PlayerPrefs.GetInt ("AccentPU") == 2) {
				PlayerControl.TopSpeedCar = 35f;
				PlayerControl.BrakePower = 8f;
				PlayerControl.acceleration = 9.5f;
			}if (PlayerPrefs.GetInt ("AccentPU") == 3) {
				PlayerControl.TopSpeedCar = 36.5f;
				PlayerControl.BrakePower = 9f;
				PlayerControl.acceleration = 10.5f;
			}
		}if (CarNumper == 7) {
			// Car 7's acceleration also stays flat between levels 1 and 2, at 9.
			if (PlayerPrefs.GetInt ("CruzePU") == 0) {
				PlayerControl.TopSpeedCar = 33f;
				PlayerControl.BrakePower = 7f;
				PlayerControl.acceleration = 8.5f;
			}if (PlayerPrefs.GetInt ("CruzePU") == 1) {
				PlayerControl.TopSpeedCar = 34f;
				PlayerControl.BrakePower = 7.5f;
				PlayerControl.acceleration =9f;
			}if (PlayerPrefs.GetInt ("CruzePU") == 2) {
				PlayerControl.TopSpeedCar = 35f;
				PlayerControl.BrakePower = 8f;
				PlayerControl.acceleration = 9f;
			}if (PlayerPrefs.GetInt ("CruzePU") == 3) {
				PlayerControl.TopSpeedCar = 37f;
				PlayerControl.BrakePower = 9f;
				PlayerControl.acceleration = 11f;
			}
		}
		// Car 8 holds the highest values in the table, reaching 43 top speed, 11.5 brake and 13
		// acceleration at level 3.
		if (CarNumper == 8)
		{ if (PlayerPrefs.GetInt ("BMWPU") == 0) {
				PlayerControl.TopSpeedCar = 37f;
				PlayerControl.BrakePower =9f;
				PlayerControl.acceleration = 10f;
			}if (PlayerPrefs.GetInt ("BMWPU") == 1) {
				PlayerControl.TopSpeedCar = 39f;
				PlayerControl.BrakePower = 10f;
				PlayerControl.acceleration =11f;
			}if (PlayerPrefs.GetInt ("BMWPU") == 2) {
				PlayerControl.TopSpeedCar = 40f;
				PlayerControl.BrakePower = 11f;
				PlayerControl.acceleration =12f;
			}if (PlayerPrefs.GetInt ("BMWPU") == 3) {
				PlayerControl.TopSpeedCar = 43f;
				PlayerControl.BrakePower = 11.5f;
				PlayerControl.acceleration = 13f;
			}
		}
	}
	void Update () {
		// Re-activates the chosen car every frame, so it comes back even if something else
		// deactivates it.
		CarActive.SetActive (true);
	}
}

/*
 * Runs a car customisation screen for the car chosen by MenuList.CarNumper. Each frame it
 * re-applies that car's saved paint colour to its material, fills three scrollbars with top speed,
 * acceleration and brake values scaled by the saved upgrade level, and shows the next upgrade
 * price. Button handlers switch between the two panels, save a colour index, or spend money to
 * raise the upgrade level. All persistent state lives in PlayerPrefs under per-car key names held
 * in ColerMemore and MemoreCarPowerUp, so every array here is indexed by the same car number.
 */
using UnityEngine;
using UnityEngine.UI;
public class ColerAndPower : MonoBehaviour {
	public Material[] CarMaterial;
	public Color[] CarColer;
	public Scrollbar[] TopAndAccleAndBrack;
	public float[] TopSpeedCars;
	public float[] accelerationCars;
	public float[] BrakePowerCars;
	public Text UpgratePrice;
	public GameObject[] UpgradeAndColoer;
	/// <summary>
	/// PlayerPrefs key names, one per car; the stored int is a CarColer index, and 0 means no
	/// colour has been chosen yet.
	/// </summary>
	public string[] ColerMemore;
	/// <summary>
	/// PlayerPrefs key names, one per car; the stored int is the upgrade level 0 to 3, which Update
	/// reads and UpgrateMyCar raises.
	/// </summary>
	public string[] MemoreCarPowerUp;
	/// <summary>
	/// Seconds left before UpgrateMyCar may buy the next tier; it is set to 3 after the first two
	/// purchases and counted down in Update.
	/// </summary>
	private float CoolDowne=0;
	// Use this for initialization
	void Start (){
		// Panel 0 is the upgrade view and panel 1 the colour view, so the screen opens on
		// upgrades.
		UpgradeAndColoer [0].SetActive (true);
		UpgradeAndColoer [1].SetActive (false);
	}
	// Update is called once per frame
	void Update () {
		// GetInt returns 0 for an unset key, so a car that was never painted keeps its material's
		// current colour.
		if (PlayerPrefs.GetInt (ColerMemore[MenuList.CarNumper])>0) {
			CarMaterial[MenuList.CarNumper].color =CarColer [PlayerPrefs.GetInt (ColerMemore[MenuList.CarNumper])];
		}
		if (CoolDowne > 0) {
			CoolDowne -= Time.deltaTime;}
		// Each level adds a growing share of the base stat: nothing, a tenth, a sixth, then a
		// third. With a base of 0.6 the bar reads 0.6, 0.66, 0.7 and 0.8. The price text shows the
		// cost of the next tier, or "Done" at level 3. A stored level outside 0 to 3 matches no
		// branch, so the bars and price keep their last values.
		if (PlayerPrefs.GetInt (MemoreCarPowerUp [MenuList.CarNumper]) == 0) {
			TopAndAccleAndBrack [0].size = TopSpeedCars [MenuList.CarNumper];
			TopAndAccleAndBrack [1].size = accelerationCars [MenuList.CarNumper];
			TopAndAccleAndBrack [2].size = BrakePowerCars [MenuList.CarNumper];
			UpgratePrice.text = "5000";
		}
		if (PlayerPrefs.GetInt (MemoreCarPowerUp [MenuList.CarNumper]) == 1) {
			TopAndAccleAndBrack [0].size = TopSpeedCars [MenuList.CarNumper]+TopSpeedCars [MenuList.CarNumper]/10;
			TopAndAccleAndBrack [1].size = accelerationCars [MenuList.CarNumper]+accelerationCars [MenuList.CarNumper]/10;
			TopAndAccleAndBrack [2].size = BrakePowerCars [MenuList.CarNumper]+BrakePowerCars [MenuList.CarNumper]/10;
			UpgratePrice.text = "10000";
		}if (PlayerPrefs.GetInt (MemoreCarPowerUp [MenuList.CarNumper]) == 2) {
			TopAndAccleAndBrack [0].size = TopSpeedCars [MenuList.CarNumper]+TopSpeedCars [MenuList.CarNumper]/6;
			TopAndAccleAndBrack [1].size = accelerationCars [MenuList.CarNumper]+accelerationCars [MenuList.CarNumper]/6;
			TopAndAccleAndBrack [2].size = BrakePowerCars [MenuList.CarNumper]+BrakePowerCars [MenuList.CarNumper]/6;
			UpgratePrice.text = "15000";
		}if (PlayerPrefs.GetInt (MemoreCarPowerUp [MenuList.CarNumper]) == 3) {
			TopAndAccleAndBrack [0].size = TopSpeedCars [MenuList.CarNumper]+TopSpeedCars [MenuList.CarNumper]/3;
			TopAndAccleAndBrack [1].size = accelerationCars [MenuList.CarNumper]+accelerationCars [MenuList.CarNumper]/3;
			TopAndAccleAndBrack [2].size = BrakePowerCars [MenuList.CarNumper]+BrakePowerCars [MenuList.CarNumper]/3;
			UpgratePrice.text = "Done";
		}
	}
	public void ColerButton(){
		UpgradeAndColoer [1].SetActive (true);
		UpgradeAndColoer [0].SetActive (false);
	}	public void UpgrateButton(){
		UpgradeAndColoer [0].SetActive (true);
		UpgradeAndColoer [1].SetActive (false);
	}
	/// <summary>
	/// Coer0 to Coer9 each save colour index n+1 and repaint at once, so CarColer needs at least 11
	/// entries. Nothing changes unless MenuList.CanChangeColer is true.
	/// </summary>
	public void Coer0(){
		if (MenuList.CanChangeColer) {
			PlayerPrefs.SetInt (ColerMemore[MenuList.CarNumper], 1);
			CarMaterial[MenuList.CarNumper].color =CarColer [1];
		}
	}public void Coer1(){
		if (MenuList.CanChangeColer) {
			PlayerPrefs.SetInt (ColerMemore[MenuList.CarNumper], 2);
			CarMaterial[MenuList.CarNumper].color =CarColer [2];
		}
	}
	public void Coer2(){
		if (MenuList.CanChangeColer) {
			PlayerPrefs.SetInt (ColerMemore[MenuList.CarNumper], 3);
			CarMaterial[MenuList.CarNumper].color =CarColer [3];
		}
	}
	public void Coer3(){
		if (MenuList.CanChangeColer) {
			PlayerPrefs.SetInt (ColerMemore[MenuList.CarNumper], 4);
			CarMaterial[MenuList.CarNumper].color =CarColer [4];
		}
	}
	public void Coer4(){
		if (MenuList.CanChangeColer) {
			PlayerPrefs.SetInt (ColerMemore[MenuList.CarNumper], 5);
			CarMaterial[MenuList.CarNumper].color =CarColer [5];
		}
	}
	public void Coer5(){
		if (MenuList.CanChangeColer) {
			PlayerPrefs.SetInt (ColerMemore[MenuList.CarNumper], 6);
			CarMaterial[MenuList.CarNumper].color =CarColer [6];
		}
	}public void Coer6(){
		if (MenuList.CanChangeColer) {
			PlayerPrefs.SetInt (ColerMemore[MenuList.CarNumper], 7);
			CarMaterial[MenuList.CarNumper].color =CarColer [7];
		}
	}public void Coer7(){
		if (MenuList.CanChangeColer) {
			PlayerPrefs.SetInt (ColerMemore[MenuList.CarNumper], 8);
			CarMaterial[MenuList.CarNumper].color =CarColer [8];
		}
	}public void Coer8(){
		if (MenuList.CanChangeColer) {
			PlayerPrefs.SetInt (ColerMemore[MenuList.CarNumper], 9);
			CarMaterial[MenuList.CarNumper].color =CarColer [9];
		}
	}public void Coer9(){
		if (MenuList.CanChangeColer) {
			PlayerPrefs.SetInt (ColerMemore[MenuList.CarNumper], 10);
			CarMaterial[MenuList.CarNumper].color =CarColer [10];
		}
	}
	/// <summary>
	/// Buys one tier at 5000, 10000 or 15000. The affordability test reads MenuList.MyMony, while
	/// the cost is deducted from the saved "MyMony" value.
	/// </summary>
	public void UpgrateMyCar(){
		if (PlayerPrefs.GetInt (MemoreCarPowerUp [MenuList.CarNumper]) == 0 &&MenuList.MyMony>=5000) {
			PlayerPrefs.SetInt ("MyMony",PlayerPrefs.GetInt ("MyMony")-5000);
			print ("You pay 5000 poind");
			PlayerPrefs.SetInt (MemoreCarPowerUp [MenuList.CarNumper], 1);
			// The positive cooldown makes the next block's CoolDowne<=0 test fail within this same
			// call, so a press at level 0 stops at level 1 instead of running on into the 10000
			// tier. The next tier becomes buyable once Update has counted the 3 seconds down.
			CoolDowne = 3;
		}
		if (PlayerPrefs.GetInt (MemoreCarPowerUp [MenuList.CarNumper]) == 1 &&CoolDowne<=0&&MenuList.MyMony>=10000) {
			PlayerPrefs.SetInt ("MyMony",PlayerPrefs.GetInt ("MyMony")-10000);
			print ("You pay 10000 poind");
			PlayerPrefs.SetInt (MemoreCarPowerUp [MenuList.CarNumper], 2);
			CoolDowne = 3;
		}if (PlayerPrefs.GetInt (MemoreCarPowerUp [MenuList.CarNumper]) == 2 &&CoolDowne<=0&&MenuList.MyMony>=15000) {
			PlayerPrefs.SetInt ("MyMony",PlayerPrefs.GetInt ("MyMony")-15000);
			print ("You pay 15000 poind");
			PlayerPrefs.SetInt (MemoreCarPowerUp [MenuList.CarNumper], 3);
		}
	}
}

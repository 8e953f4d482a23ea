using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Menu screen: picks the car on show, shows the money, opens the garage and starts a level.
/// </summary>
public class MenuList : MonoBehaviour {
	public static int CarNumper;
	public static int MyMony;
	public static bool CanChangeColer = false;
	public GameObject[] Cars;
	public GameObject Garage;
	public Text MonyText;
	void Start(){
		CarNumper = PlayerPrefs.GetInt ("MyCarIs");
		CanChangeColer = false;
		ShowCar ();
	}
	// Update is called once per frame
	void Update () {
		MyMony = PlayerPrefs.GetInt ("MyMony");
		MonyText.text = "" + MyMony;
	}
	public void NextCar(){
		CarNumper = (CarNumper + 1) % Cars.Length;
		ShowCar ();
	}
	public void BackCar(){
		CarNumper = (CarNumper + Cars.Length - 1) % Cars.Length;
		ShowCar ();
	}
	void ShowCar(){
		for (int i = 0; i < Cars.Length; i++) {
			Cars [i].SetActive (i == CarNumper);
		}
		PlayerPrefs.SetInt ("MyCarIs", CarNumper);
	}
	public void GarageButton(){
		Garage.SetActive (true);
		CanChangeColer = true;
	}
	public void BackButton(){
		Garage.SetActive (false);
		CanChangeColer = false;
	}
	public void PlayLevel(string Level){
		Application.LoadLevel (Level);
	}
}

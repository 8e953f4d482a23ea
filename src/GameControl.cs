/*
 * Manages the in-level HUD. At start it shows the HUD; once PlayerCrashing is set, it swaps the
 * HUD for the finish screen and copies the score and money texts onto it. Pause works by freezing
 * time, muting audio and disabling PlayerControl, and scene changes go through
 * Application.LoadLevel.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameControl : MonoBehaviour {
	public bool PlayerCrashing = false;
	public GameObject FinshUI;
	public Text FinelScore;
	private ScoreGams SG;
	public GameObject BrackButtons;
	public GameObject ScoreText;
	public Text MoneyText;
	public GameObject PauseButton;
	public PlayerControl PC;
	public GameObject PauseMenu;

			void Start(){
		PauseMenu.SetActive (false);
		ScoreText.SetActive (true);
		BrackButtons.SetActive (true);
		PauseButton.SetActive (true);
		SG = GameObject.Find ("GM").GetComponent<ScoreGams> ();
		PC = GameObject.Find ("Player").GetComponent<PlayerControl> ();}
	// Update is called once per frame
	void Update () {
		// This runs every frame while PlayerCrashing stays true, so the finish texts keep
		// following the ScoreGams labels.
		if (PlayerCrashing) {
			FinshUI.SetActive (true);
			PauseButton.SetActive (false);
			ScoreText.SetActive (false);
			BrackButtons.SetActive (false);
			FinelScore.text = SG.ScoreText.text;
			MoneyText.text = SG.TextMoney.text;
		}
	}
public void BackButton(){
		print ("Back To Menu");
		Application.LoadLevel ("Menu");
	}
	public void RestartButton(){
		print ("Restart Game");
		Application.LoadLevel (Application.loadedLevel);
	}

	public void PauseButt(){
		// Time.timeScale doubles as the pause flag: exactly 1 means running, and any other value
		// takes the resume branch.
		if(Time.timeScale==1f){
			PauseButton.SetActive (false);
			ScoreText.SetActive (false);
			BrackButtons.SetActive (false);
			PC.enabled = false;
			AudioListener.volume = 0;
			Time.timeScale=0f;
			PauseMenu.SetActive (true);
		}else{
			PauseButton.SetActive (true);
			ScoreText.SetActive (true);
			BrackButtons.SetActive (true);
			PC.enabled = true;
			AudioListener.volume = 1;
			Time.timeScale = 1f;
			PauseMenu.SetActive (false);
		}
	}public void MenuButton(){
		// The pause state is undone before the menu loads, because Time.timeScale and
		// AudioListener.volume are global and would otherwise carry over into the next scene.
		PauseButton.SetActive (true);
		ScoreText.SetActive (true);
		BrackButtons.SetActive (true);
		PC.enabled = true;
		AudioListener.volume = 1;
		Time.timeScale = 1f;
		PauseMenu.SetActive (false);
		Application.LoadLevel ("Menu");
	}
}

/*
 * Shows a random loading image, then loads the scene named in LoadThisLevel after three seconds.
 */
using UnityEngine;
using UnityEngine.UI;
public class LoadingScript : MonoBehaviour {
	public string LoadThisLevel;
	private float CoolDowenTimer = 3f;
	public Sprite[] LoadScreen;
	public Image imageScreen;
	void Start(){
		// The int overload excludes 3, so only entries 0 to 2 are used.
		imageScreen.sprite = LoadScreen[Random.Range (0, 3)];
	}
	void Update () {
		CoolDowenTimer -= Time.deltaTime;
		if (CoolDowenTimer <= 0) {
			Application.LoadLevel (LoadThisLevel);
		}
	}
}

/*
 * Scrolls this renderer's texture vertically. When intro is set, it also runs a timed sequence: it
 * reveals the car, then freezes the scrolling and three wheels, then loads "Loading".
 */
using UnityEngine;
using UnityEngine.UI;
public class ScrollTexture : MonoBehaviour {
	public GameObject MaroteCar;
	public GameObject ImgeName;
	public bool StopScrolling = false;
	public WellsRotation[] wRotation;
	public bool intro = false;
	public float scrollSpeed = 0.2f;
	public float TimeToFreez = 3f;
	void FixedUpdate (){
		if (!StopScrolling) {

			// The offset is computed from Time.time rather than accumulated, so it depends only on
			// elapsed time.
			float offset = Time.time * scrollSpeed;
			GetComponent <Renderer> ().material.mainTextureOffset = new Vector2 (0f, offset);

		}
	}
	// Update is called once per frame
	void Update () {
		if (intro) {
			// With the default 3: the car appears at 2 s, the name shows and everything freezes at
			// 3 s, and the scene loads at 4 s. wRotation needs at least three entries.
			TimeToFreez -= Time.deltaTime;
			if (TimeToFreez <= 1) { MaroteCar.SetActive (true); }
			if (TimeToFreez <= 0) {
				ImgeName.SetActive (true);
				StopScrolling = true;
				wRotation [0].enabled = false;
				wRotation [1].enabled = false;
				wRotation [2].enabled = false;
			}
			if (TimeToFreez <= -1) {
				Application.LoadLevel ("Loading");
			}
		}
	}
}

using UnityEngine;
/// <summary>
/// Turns a wheel of the intro car every frame while enabled.
/// </summary>
public class WellsRotation : MonoBehaviour {
	public float RotationSpeed = 360f;
	void Update () {
		transform.Rotate (RotationSpeed * Time.deltaTime, 0, 0);
	}
}

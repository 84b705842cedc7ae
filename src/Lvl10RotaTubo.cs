using UnityEngine;

public class Lvl10RotaTubo : MonoBehaviour
{
	// Update is called once per frame
	void Update () {
		// Turns 15 degrees per second around local z regardless of frame rate, so a full turn
		// takes 24 s.
		transform.Rotate(new Vector3(0, 0, 15) * Time.deltaTime);
	}
}

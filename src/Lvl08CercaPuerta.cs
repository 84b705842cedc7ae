/*
 * Removes the CercaPuerta object and enables the LookTurtle trigger collider.
 */
using UnityEngine;

public class Lvl08CercaPuerta : MonoBehaviour {

	public void CercaPuerta() {
		Destroy (GameObject.Find ("CercaPuerta"));
		GameObject.Find ("LookTurtle").GetComponent<BoxCollider> ().enabled = true;
	}
}

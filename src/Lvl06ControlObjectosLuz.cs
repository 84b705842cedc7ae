/*
 * Gives the nearest Renderer on this object or its parents the material held by Lvl06Materiales on
 * Enviroment when the player enters.
 */
using UnityEngine;

public class Lvl06ControlObjectosLuz : MonoBehaviour {
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			GetComponentInParent<Renderer>().material = GameObject.Find("Enviroment").GetComponent<Lvl06Materiales>().PruebaCubo;
			}
	}
}

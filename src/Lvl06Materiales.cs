/*
 * Holds the material that Lvl06ControlObjectosLuz applies when the player touches its trigger.
 */
using UnityEngine;

public class Lvl06Materiales : MonoBehaviour {
	public Material PruebaCubo;
}

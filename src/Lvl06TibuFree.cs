/*
 * Sets swsq to 1 when a Hit-tagged collider enters; Lvl06MoveTibu reads it.
 */
using UnityEngine;

public class Lvl06TibuFree : MonoBehaviour {
	public float swsq;
	void OnTriggerEnter(Collider other) { if(other.gameObject.tag == "Hit" ) { swsq = 1.0f; } }
}

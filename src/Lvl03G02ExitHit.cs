/*
 * Ends a round of the THit jump game: when the player enters while THit's jumpm is 2, it sets
 * jumpm to 0, shows the stop sign and disables the cylinder control, so the next entry to THit
 * starts the ready phase again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl03G02ExitHit : MonoBehaviour
{	
	
	void  OnTriggerEnter ( Collider other){
		if(other.gameObject.tag =="Player" && GameObject.Find("THit").GetComponent<Lvl03G02Hit>().jumpm==2){
			GameObject.Find("THit").GetComponent<Lvl03G02Hit>().jumpm=0;
			GameObject.Find ("G02Sign").GetComponent<Renderer>().material = GameObject.Find ("THit").GetComponent<Lvl03G02Hit>().MStop;
			GameObject.Find("Game02Cylinder001").GetComponent<Lvl03G02ControlHit>().enabled = false;
		}
	}
}

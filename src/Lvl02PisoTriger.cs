using UnityEngine;
using System.Collections;

/// <summary>
/// A floor trigger that turns on the Steps walking effect while the player is inside and turns it
/// off on exit. On entry it moves Swithlvl02Trig's swari from 0 to 1. When the saved
/// "Lvl02Puzzle03" is 0, it also shows msg01 ten seconds later, only once, guarded by msgs.
/// </summary>
public class Lvl02PisoTriger : MonoBehaviour {

	public Texture	msg01;
	public GameObject Steps;
	private bool	msgs;
	private float	varpuzzle3;
	
	IEnumerator MyMethod () {
		yield return new WaitForSeconds (10);
		WindowsManager.AddWindow (msg01, 600f, 7f);
	}
	// Use this for initialization
	void Start () {
	try {
		// A failed load counts as 0, which allows the delayed message.
		varpuzzle3=Load.LoadFloat ("Lvl02Puzzle03");
		}catch{
		varpuzzle3=0;
		}
	}
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag=="Player"){
			Steps.GetComponent<Lvl02MikuWaves>().swwlk=true;
			Steps.GetComponent<Lvl02MikuWaves>().enabled = true;
		if(GameObject.Find ("Swithlvl02Trig").GetComponent<Lvl02SwithTrig>().swari==0){
		 GameObject.Find ("Swithlvl02Trig").GetComponent<Lvl02SwithTrig>().swari=1;
		 }
		 if(varpuzzle3==0 && !msgs){
		 msgs = true;
		 StartCoroutine (MyMethod ());
		 }
		}
	}

	void OnTriggerExit (Collider other){
		if(other.gameObject.tag=="Player"){
			Steps.GetComponent<Lvl02MikuWaves>().enabled = false;
			// Clear removes the particles already alive, so the trail vanishes at once instead of
			// playing out after Stop.
			Steps.GetComponent<ParticleSystem>().Clear();
			Steps.GetComponent<Lvl02MikuWaves>().swwlk=false;
			Steps.GetComponent<ParticleSystem>().Stop();
		}
	}



}

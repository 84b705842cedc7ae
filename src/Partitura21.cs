/*
 * Sheet pickup touched by the miku-tagged object. It records PartiCheck21, raises the Saveparti
 * count and opens sheet 19, 20 or 21 when the count matches. It then plays the shared sound and
 * destroys itself after three seconds, and Start drops it on reload once collected.
 */
using UnityEngine;
using System.Collections;

public class Partitura21 : MonoBehaviour {

	float swp;
	float swexit;
	int countparti;
	Animator anim;
	
	IEnumerator MyMethod() {
		
		try{
			countparti = Load.LoadInt ("Saveparti");
		} catch {
			countparti = 0;
		}
		
		countparti = countparti + 1;
		
		switch (countparti) {
		case 19:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par19Tex, 170f, 7f);		
			break;
		case 20:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par20Tex, 170f, 7f);		
			break;
		case 21:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par21Tex, 170f, 7f);		
			break;
		}
		
		Save.SaveInt ("Saveparti", countparti);
		GameObject.Find ("Partitura21").transform.Translate (100, 100, 100);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds(3.0f);
		
		Destroy (GameObject.Find ("Partitura21"));
		
		
	}
	
	/// <summary>
	/// Only a collider tagged miku starts the pickup. The flag is written before the coroutine
	/// runs, so a reload during the wait still treats it as collected.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "miku") {
			Save.SaveFloat("PartiCheck21", 1);
			StartCoroutine (MyMethod ());
		}	
	}
	
	void Start () {
		try{
			swp = Load.LoadFloat ("PartiCheck21");
		} catch {
			swp = 0;
		}
		if (swp == 1) {
			Destroy (GameObject.Find ("Partitura21"));
		}
	}
}

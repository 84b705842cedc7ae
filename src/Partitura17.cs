/*
 * Collectible sheet for the Player. The trigger saves PartiCheck17 and starts a coroutine that
 * raises the shared Saveparti count and shows the matching sheet. It then waits three seconds and
 * destroys the linked scene objects and itself. Start performs the same removals when the saved
 * flag is already 1.
 */
using UnityEngine;
using System.Collections;

public class Partitura17 : MonoBehaviour {

	float swp;
	float swexit;
	int countparti;
	
	IEnumerator MyMethod() {
		
		// A failed load leaves the count at 0, so this pickup saves 1.
		try{
			countparti = Load.LoadInt ("Saveparti");
		} catch {
			countparti = 0;
		}
		
		countparti = countparti + 1;
		
		// The counter picks the sheet, not this object: a saved 15 becomes 16 and shows Par16Tex.
		// Any count outside 16 to 18 shows no window but is still saved.
		switch (countparti) {
		case 16:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par16Tex, 170f, 7f);		
			break;
		case 17:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par17Tex, 170f, 7f);		
			break;
		case 18:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par18Tex, 170f, 7f);		
			break;
		}
		
		Save.SaveInt ("Saveparti", countparti);
		// Shifting the pickup 100 units along each local axis moves it off its spot during the
		// wait, before it is destroyed.
		GameObject.Find ("Partitura17").transform.Translate (100, 100, 100);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds(3.0f);
		
		Destroy (GameObject.Find ("TibuTrig01"));
		Destroy (GameObject.Find ("TibuTrig02"));
		Destroy (GameObject.Find ("CubeFig"));
		Destroy (GameObject.Find ("Tiburon"));
		
		try{
			swexit = Load.LoadFloat ("PartiCheck16") + Load.LoadFloat ("PartiCheck17") + Load.LoadFloat ("PartiCheck18");
		} catch {
			swexit = 0;
		}
		
		// Each flag is saved as 1, so a sum of 3 means all three sheets are collected. A single
		// failed load drops the whole sum to 0 and leaves Puente01 in place.
		if (swexit == 3) {
			GameObject.Find ("Puente01").transform.position = new Vector3(8.4538f,1.35f,41.13f);
		}
		
			
		Destroy (GameObject.Find ("Partitura17"));
		
		
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			Save.SaveFloat("PartiCheck17", 1);
			StartCoroutine (MyMethod ());
		}	
	}
	
	// Use this for initialization
	void Start () {
		try{
			swp = Load.LoadFloat ("PartiCheck17");
		} catch {
			swp = 0;
		}
		
		if (swp == 1) {
		Destroy (GameObject.Find ("TibuTrig01"));
		Destroy (GameObject.Find ("TibuTrig02"));
		Destroy (GameObject.Find ("CubeFig"));
		Destroy (GameObject.Find ("Tiburon"));
		Destroy (GameObject.Find ("Partitura17"));
			
		}
	}
}

/*
 * Sheet pickup touched by the miku-tagged object. It saves PartiCheck20, raises the shared
 * Saveparti count, shows sheet 19 to 21 by the new count, plays the shared sound and destroys
 * itself after three seconds. Start removes it when the flag is already set.
 */
using UnityEngine;
using System.Collections;

public class Partitura20 : MonoBehaviour {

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
		GameObject.Find ("Partitura20").transform.Translate (100, 100, 100);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds(3.0f);
		
		Destroy (GameObject.Find ("Partitura20"));
		
		
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "miku") {
			Save.SaveFloat("PartiCheck20", 1);
			StartCoroutine (MyMethod ());
		}	
	}
	
	void Start () {
		try{
			swp = Load.LoadFloat ("PartiCheck20");
		} catch {
			swp = 0;
		}
		// The trigger saves exactly 1, so only that value counts as collected. A failed load
		// leaves 0 and keeps the pickup in the scene.
		if (swp == 1) {
			Destroy (GameObject.Find ("Partitura20"));
		}
	}
}

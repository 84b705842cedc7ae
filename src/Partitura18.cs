/*
 * Collectible sheet for the Player. The trigger saves PartiCheck18, and the coroutine counts the
 * pickup, shows sheet 16, 17 or 18 by the new count and waits three seconds. It then checks
 * whether all three flags are set before destroying itself. Start destroys it at once when it was
 * already collected.
 */
using UnityEngine;
using System.Collections;

public class Partitura18 : MonoBehaviour {

	float swp;
	float swexit;
	int countparti;
	
	IEnumerator MyMethod() {
		
		try{
			countparti = Load.LoadInt ("Saveparti");
		} catch {
			countparti = 0;
		}
		
		countparti = countparti + 1;
		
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
		// Moves the pickup off its spot for the three-second wait that comes before it is
		// destroyed.
		GameObject.Find ("Partitura18").transform.Translate (100, 100, 100);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play ();
		
		
		yield return new WaitForSeconds(3.0f);
		
		try{
			swexit = Load.LoadFloat ("PartiCheck16") + Load.LoadFloat ("PartiCheck17") + Load.LoadFloat ("PartiCheck18");
		} catch {
			swexit = 0;
		}
		
		if (swexit == 3) {
			GameObject.Find ("Puente01").transform.position = new Vector3(8.4538f,1.35f,41.13f);
		}
		
		Destroy (GameObject.Find ("Partitura18"));
		
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			// The flag is saved before the coroutine starts, so this pickup's own flag already
			// counts toward the sum read after the wait.
			Save.SaveFloat("PartiCheck18", 1);
			StartCoroutine (MyMethod ());
		}	
	}
	
	// Use this for initialization
	void Start () {
		try{
			swp = Load.LoadFloat ("PartiCheck18");
		} catch {
			swp = 0;
		}
		
		if (swp == 1) {
			Destroy (GameObject.Find ("Partitura18"));
		}
	}
}

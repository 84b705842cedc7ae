/*
 * Adds this sheet to the shared Saveparti total. If the new count is 19, 20 or 21 it opens that
 * sheet's window, then plays the shared sound, waits three seconds and destroys itself. The
 * PartiCheck19 flag saved on contact is what Start reads on a reload.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Pickup triggered by the tag "miku" instead of "Player"; Start removes it once it is saved.
/// </summary>
public class Partitura19 : MonoBehaviour {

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
		
		// A loaded count of 18 becomes 19 and shows Par19Tex. A count outside 19 to 21 only
		// updates the save.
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
		GameObject.Find ("Partitura19").transform.Translate (100, 100, 100);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds(3.0f);
		
		Destroy (GameObject.Find ("Partitura19"));
		
		
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "miku") {
			Save.SaveFloat("PartiCheck19", 1);
			StartCoroutine (MyMethod ());
		}	
	}
	
	void Start () {
		try{
			swp = Load.LoadFloat ("PartiCheck19");
		} catch {
			swp = 0;
		}
		if (swp == 1) {
			Destroy (GameObject.Find ("Partitura19"));
		}
	}
}

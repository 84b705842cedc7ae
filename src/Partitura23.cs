/*
 * Player sheet pickup. The trigger saves PartiCheck23 and MikuPos. The coroutine adds one to
 * Saveparti, shows sheet 22 to 24 by count, and plays this object's and the shared sound while
 * miku's DanceP bool is true. After three seconds it clears DanceP and destroys the pickup. On a
 * reload after collection, Start sets up the cloud platforms instead.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class Partitura23 : MonoBehaviour {

	float swp;
	float swexit;
	int countparti;
	public GameObject MikuPos;
	Animator anim;
	
	IEnumerator MyMethod() {
		try{
			countparti = Load.LoadInt ("Saveparti");
		} catch {
			countparti = 0;
		}
		
		countparti = countparti + 1;
		
		// A saved 22 becomes 23 and shows Par23Tex. A count outside 22 to 24 shows nothing but is
		// still written back.
		switch (countparti) {
		case 22:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par22Tex, 170f, 7f);		
			break;
		case 23:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par23Tex, 170f, 7f);		
			break;
		case 24:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par24Tex, 170f, 7f);		
			break;
		}
		
		Save.SaveInt ("Saveparti", countparti);
		
		//Miku Dance
		anim = GameObject.Find("miku").GetComponent<Animator>();
		
		anim.SetBool ("DanceP", true);
		
		
		//Sonido
		GameObject.Find ("Partitura23").GetComponent<AudioSource>().Play ();
		GameObject.Find ("Partitura23").transform.Translate (100, 100, 100);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds(3.0f);

		anim.SetBool ("DanceP", false);
		
		Destroy (GameObject.Find ("Partitura23"));
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			Save.SaveFloat("PartiCheck23", 1);
			StartCoroutine (MyMethod ());
			Save.SavePos ("MikuPos",MikuPos);
		}	
	}
	
	void Start () {
		try{
			swp = Load.LoadFloat ("PartiCheck23");
		} catch {
			swp = 0;
		}
		
		// On reload, each PNube platform gets both its MeshRenderer and its BoxCollider turned on,
		// so it is drawn and has a collider.
		if (swp == 1) {
			GameObject.Find ("CIsland_05").transform.position = new Vector3(-78.97977f,1.32986f,63.73f);
			
			GameObject.Find ("PNube01").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("PNube01").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("PNubeFuture").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("PNubeFuture").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("PNubeBirth").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("PNubeBirth").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("PNubeYears").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("PNubeYears").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("PNubeVirgo").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("PNubeVirgo").GetComponent<BoxCollider>().enabled = true;
			
			// The N1 and N2 variants are removed, while the matching PNube objects stay and were
			// enabled above. PNube39 only has its N1 and N2 removed and is not enabled here.
			Destroy (GameObject.Find ("PNube39N2"));
			Destroy (GameObject.Find ("PNube39N1"));
			Destroy (GameObject.Find ("PNube01N1"));
			Destroy (GameObject.Find ("PNube01N2"));
			Destroy (GameObject.Find ("PNubeFutureN1"));
			Destroy (GameObject.Find ("PNubeFutureN2"));
			Destroy (GameObject.Find ("PNubeBirthN1"));
			Destroy (GameObject.Find ("PNubeBirthN2"));
			Destroy (GameObject.Find ("PNubeYearsN1"));
			Destroy (GameObject.Find ("PNubeYearsN2"));
			Destroy (GameObject.Find ("PNubeVirgoN1"));
			Destroy (GameObject.Find ("PNubeVirgoN2"));
			
			// Find only locates active objects. Every name above must exist and be active, or its
			// GetComponent call throws and this self-destroy is skipped.
			Destroy (GameObject.Find ("Partitura23"));
		}
	}
}

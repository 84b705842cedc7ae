/*
 * Handles one sheet-music pickup. When the player enters the trigger, the script may move the
 * portal and saves this pickup's flag. It then starts a coroutine that raises the saved pickup
 * count, shows the sheet matching the new count, plays the dance and sounds for three seconds and
 * destroys the pickup. If the flag was already saved, Start removes the pickup and the
 * tiranosaurus object at once.
 */
using UnityEngine; //requires this namespace for all unityscript code
using System.Collections; //required for c# to use IEnumerator

public class Partitura25 : MonoBehaviour {

	private float swp;
	private float swexit;
	private float portal;
	private int countparti;
	private Animator anim;
	IEnumerator MyMethod() {
		try {
			countparti = Load.LoadInt("Saveparti");
		} catch {
			countparti = 0;
		}

		// A failed load counts as 0. A saved 24 becomes 25 and shows Par25Tex; counts outside
		// 25–27 show no window but are still saved.
		countparti++;

		switch (countparti) {
		case 25:
			WindowsManager.AddWindow (GameObject.Find ("Partituras").GetComponent<TexturasSheets>().Par25Tex,170f,7f);
			break;
		case 26:
			WindowsManager.AddWindow (GameObject.Find ("Partituras").GetComponent<TexturasSheets>().Par26Tex,170f,7f);
			break;
		case 27:
			WindowsManager.AddWindow (GameObject.Find ("Partituras").GetComponent<TexturasSheets>().Par27Tex,170f,7f);
			break;
		}

		Save.SaveInt ("Saveparti", countparti);

		anim = GameObject.Find("miku").GetComponent<Animator>();

		anim.SetBool ("DanceP", true);

		GameObject.Find ("Partitura25").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Partitura25").transform.Translate (100, 100, 100);

		GameObject.Find ("Partituras").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds (3);

		anim.SetBool ("DanceP", false);

		Destroy (GameObject.Find ("Partitura25"));


	}

	void OnTriggerEnter(Collider other) { //this is the call to fire the coroutine
		if (other.gameObject.tag == "Player") { 

			try {
				portal = Load.LoadFloat("PartiCheck25") + Load.LoadFloat("PartiCheck26") + Load.LoadFloat("PartiCheck27");
			} catch {
				portal = 0f;
			}

			print (portal);

			if (portal >= 2) {
				
				GameObject.Find ("Portal").transform.position = new Vector3 (22.592f, 0.297692f, -59.525f);
			}

			Save.SaveFloat ("PartiCheck25", 1f);

			StartCoroutine(MyMethod());

		}

	}

	void Start(){


		try {
			swp = Load.LoadFloat("PartiCheck25");
		} catch {
			swp = 0;

		}

		// Only an exact saved 1 removes the objects.
		if (swp == 1) {
			Destroy (GameObject.Find ("Partitura25"));
			Destroy (GameObject.Find ("tiranosaurus"));

		}

	}




}

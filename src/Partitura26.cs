/*
 * Runs the same pickup flow as the 25 script, but for flag PartiCheck26. The player's touch may
 * move the portal, saves the flag and runs a coroutine that increments the saved pickup count,
 * shows the sheet for counts 25–27, plays the dance and sounds for three seconds and destroys the
 * pickup. Start destroys the pickup at once if the flag is already 1.
 */
using UnityEngine; //requires this namespace for all unityscript code
using System.Collections; //required for c# to use IEnumerator

public class Partitura26 : MonoBehaviour {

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

		GameObject.Find ("Partitura26").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Partitura26").transform.Translate (100, 100, 100);

		GameObject.Find ("Partituras").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds (3);

		anim.SetBool ("DanceP", false);

		Destroy (GameObject.Find ("Partitura26"));


	}

	void OnTriggerEnter(Collider other) { //this is the call to fire the coroutine
		if (other.gameObject.tag == "Player") { 

			try {
				// The three flags are read before PartiCheck26 is saved. With 25 and 27 already
				// set the sum is 2, so the portal moves on this touch.
				portal = Load.LoadFloat("PartiCheck25") + Load.LoadFloat("PartiCheck26") + Load.LoadFloat("PartiCheck27");
			} catch {
				portal = 0f;
			}

			print (portal);

			if (portal >= 2) {
				GameObject.Find ("Portal").transform.position = new Vector3 (22.592f, 0.297692f, -59.525f);
			}

			Save.SaveFloat ("PartiCheck26", 1f);

			StartCoroutine(MyMethod());

		}

	}

	void Start(){


		try {
			swp = Load.LoadFloat("PartiCheck26");
		} catch {
			swp = 0;

		}

		if (swp == 1) {
			Destroy (GameObject.Find ("Partitura26"));

		}

	}




}

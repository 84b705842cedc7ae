using UnityEngine; //requires this namespace for all unityscript code
using System.Collections; //required for c# to use IEnumerator

public class Partitura27 : MonoBehaviour {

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

		// The card is chosen by the total after incrementing, not by which sheet was taken.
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
		
		GameObject.Find ("Partitura27").GetComponent<AudioSource> ().Play ();

		// Out of reach during the 3 second wait so OnTriggerEnter cannot start a second coroutine.
		GameObject.Find ("Partitura27").transform.Translate (100, 100, 100);

		GameObject.Find ("Partituras").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds (3);

		anim.SetBool ("DanceP", false);

		Destroy (GameObject.Find ("Partitura27"));


	}

	void OnTriggerEnter(Collider other) { //this is the call to fire the coroutine
		if (other.gameObject.tag == "Player") { 

			try {
				// Read before "PartiCheck27" is written, so the portal moves only when the saved
				// checks already sum to 2 before this touch.
				portal = Load.LoadFloat("PartiCheck25") + Load.LoadFloat("PartiCheck26") + Load.LoadFloat("PartiCheck27");
			} catch {
				portal = 0f;
			}

			print (portal);

			if (portal >= 2) {
				GameObject.Find ("Portal").transform.position = new Vector3 (22.592f, 0.297692f, -59.525f);
			}

			Save.SaveFloat ("PartiCheck27", 1f);

			StartCoroutine(MyMethod());

		}

	}

	void Start(){


		try {
			swp = Load.LoadFloat("PartiCheck27");
		} catch {
			swp = 0;

		}

		// A collected sheet does not reappear on reload.
		if (swp == 1) {
			Destroy (GameObject.Find ("Partitura27"));

		}

	}




}

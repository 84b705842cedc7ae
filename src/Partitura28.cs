/*
 * Runs the first of three level-10 pickups (28–30). Every player touch plays the pickup sound,
 * reveals the box and floor, starts a particle effect and enables the Bars13 colliders. The first
 * touch also saves PartiCheck28. While achievement ach14 is unsaved, that touch runs an
 * eight-second coroutine and unlocks ach14. The coroutine raises the saved pickup count, shows the
 * matching sheet, animates and plays hearts, then destroys the pickup.
 */
using UnityEngine; //requires this namespace for all unityscript code
using System.Collections; //required for c# to use IEnumerator

public class Partitura28 : MonoBehaviour {

	private float swp1;
	private float swexit;
	private int countparti;
	public Texture ach14Tex;
	private Animator anim;
	public GameObject MHeartsPick;
	public GameObject MikuPos;
	private float swch;

	IEnumerator MyMethod()
	{
		try {
			countparti = Load.LoadInt("Saveparti");
		} catch {
			countparti = 0;
		}
		
		countparti++;
		
		// Counts 28–30 pick Par28Tex to Par30Tex; for example, a saved 27 becomes 28.
		switch (countparti) {
		case 28:
			WindowsManager.AddWindow (GameObject.Find ("Partituras").GetComponent<TexturasSheets>().Par28Tex,170f,7f);
			break;
		case 29:
			WindowsManager.AddWindow (GameObject.Find ("Partituras").GetComponent<TexturasSheets>().Par29Tex,170f,7f);
			break;
		case 30:
			WindowsManager.AddWindow (GameObject.Find ("Partituras").GetComponent<TexturasSheets>().Par30Tex,170f,7f);
			break;
		}

		Save.SaveInt ("Saveparti", countparti);

		anim = GameObject.Find("miku").GetComponent<Animator>();

		anim.SetBool ("Lvl10Anim01",true);

		GameObject.Find ("Bars2").GetComponent<AudioSource> ().Play ();

		MHeartsPick.GetComponent<ParticleSystem>().Play ();

		GameObject.Find ("Partitura28").transform.Translate (100, 100, 100);

		yield return new WaitForSeconds (8);

		anim.SetBool ("Lvl10Anim01",false);

		MHeartsPick.GetComponent<ParticleSystem>().Stop ();

		Destroy (GameObject.Find ("Partitura28"));
	}

	void OnTriggerEnter(Collider other) //this is the call to fire the coroutine
	{
		if (other.gameObject.tag == "Player") 
		{ 

			GameObject.Find("Partituras").GetComponent<AudioSource>().Play();

			GameObject.Find("Lvl10Box").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("PisoStart2").GetComponent<MeshRenderer>().enabled = true;

			GameObject.Find ("Eternal01").GetComponent<ParticleSystem> ().Play ();

			GameObject.Find ("TBars13").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("Bars13").GetComponent<BoxCollider> ().enabled = true;


			// swp1 is read only in Start, so a later touch in the same scene still takes this
			// branch. By then ach14 is saved, and only the flag is rewritten.
			if (swp1 == 0) {

				Save.SaveFloat ("PartiCheck28", 1f);

				try {
					swch = Load.LoadFloat("ach14");
				} catch {
					swch = 0f;
				}

				if(swch == 0){

				StartCoroutine (MyMethod ());

				Save.SaveFloat("ach14",1f);
			
				WindowsManager.AddWindow(ach14Tex,170f,7f);
			
				}


			} else {
				Destroy (GameObject.Find ("Partitura28"));

			}
		}
	}

	void Start(){
		

		try {
			swp1 = Load.LoadFloat("PartiCheck28");
		} catch {
			swp1 = 0;
			
		}

		// With the flag saved, the Bars13 colliders are enabled at start without a touch.
		if (swp1 == 1) {
			GameObject.Find ("TBars13").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("Bars13").GetComponent<BoxCollider> ().enabled = true;

		}

	}

}

/*
 * Runs the level-10 pickup saved as PartiCheck29. Each player touch plays the pickup sound, shows
 * the laptop plane, makes nine laptops visible and solid, starts a particle effect and enables the
 * Bars12 colliders. If the flag was unset at Start, the touch saves it and starts an eight-second
 * coroutine. The coroutine raises the saved pickup count, shows the sheet for counts 28–30, runs
 * the level animation with hearts and sound, then destroys the pickup. Otherwise the pickup is
 * destroyed at once.
 */
using UnityEngine; //requires this namespace for all unityscript code
using System.Collections; //required for c# to use IEnumerator

public class Partitura29 : MonoBehaviour {

	private float swp2;
	private float swexit;
	private int countparti;
	private Animator anim;
	public GameObject MikuPos;
	public GameObject MHeartsPick;

	IEnumerator MyMethod()
	{
		try {
			countparti = Load.LoadInt("Saveparti");
		} catch {
			countparti = 0;
		}
		
		// A failed load counts as 0. A saved 28 becomes 29 and shows Par29Tex; other counts show
		// nothing but are still saved.
		countparti++;
		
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
		
		// Moves the pickup 100 units along each local axis now; it is destroyed only after the
		// eight-second wait.
		GameObject.Find ("Partitura29").transform.Translate (100, 100, 100);

		yield return new WaitForSeconds (8);
		
		anim.SetBool ("Lvl10Anim01",false);
		
		MHeartsPick.GetComponent<ParticleSystem>().Stop ();
		
		Destroy (GameObject.Find ("Partitura29"));
	}

	void OnTriggerEnter(Collider other) //this is the call to fire the coroutine
	{
		if (other.gameObject.tag == "Player") 
		{ 


			GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
			
			GameObject.Find("PlaneLaptops").GetComponent<MeshRenderer>().enabled = true;

			GameObject.Find("Laptop01").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("Laptop02").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("Laptop03").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("Laptop04").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("Laptop05").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("Laptop06").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("Laptop07").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("Laptop08").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("Laptop09").GetComponent<MeshRenderer>().enabled = true;

			// Renderers and colliders are switched separately, so each laptop becomes both visible
			// and solid.
			GameObject.Find("Laptop01").GetComponent<MeshCollider>().enabled = true;
			GameObject.Find("Laptop02").GetComponent<MeshCollider>().enabled = true;
			GameObject.Find("Laptop03").GetComponent<MeshCollider>().enabled = true;
			GameObject.Find("Laptop04").GetComponent<MeshCollider>().enabled = true;
			GameObject.Find("Laptop05").GetComponent<MeshCollider>().enabled = true;
			GameObject.Find("Laptop06").GetComponent<MeshCollider>().enabled = true;
			GameObject.Find("Laptop07").GetComponent<MeshCollider>().enabled = true;
			GameObject.Find("Laptop08").GetComponent<MeshCollider>().enabled = true;
			GameObject.Find("Laptop09").GetComponent<MeshCollider>().enabled = true;

			GameObject.Find ("Eternal02").GetComponent<ParticleSystem> ().Play ();

			GameObject.Find ("TBars12").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("Bars12").GetComponent<BoxCollider> ().enabled = true;


			// swp2 is loaded only in Start and never updated here, so it reflects the flag as
			// saved when the scene began.
			if (swp2 == 0) {
				Save.SaveFloat ("PartiCheck29", 1f);
				StartCoroutine (MyMethod ());

			
			} else {
				Destroy (GameObject.Find ("Partitura29"));
				
			}
		}
	}
	
	void Start(){
		

		try {
			// Unlike the 28 pickup, Start only loads the flag; only a touch enables the Bars12
			// colliders.
			swp2 = Load.LoadFloat("PartiCheck29");
		} catch {
			swp2 = 0;
			
		}

	}

}

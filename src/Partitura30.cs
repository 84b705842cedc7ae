/*
 * Runs the level-10 pickup saved as PartiCheck30. Each player touch plays the pickup sound,
 * reveals the sphere and floor, starts a particle effect and enables the Bars1 colliders. If the
 * flag was unset when the scene started, the touch saves it and runs the same eight-second reward
 * coroutine as the 28 and 29 pickups; otherwise it destroys the pickup.
 */
using UnityEngine; //requires this namespace for all unityscript code
using System.Collections; //required for c# to use IEnumerator

public class Partitura30 : MonoBehaviour {

	private float swp3;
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
		
		countparti++;
		
		// A failed load counts as 0; a saved 29 becomes 30 and shows Par30Tex.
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
		
		GameObject.Find ("Partitura30").transform.Translate (100, 100, 100);

		yield return new WaitForSeconds (8);

		anim.SetBool ("Lvl10Anim01",false);
		
		MHeartsPick.GetComponent<ParticleSystem>().Stop ();

		// The pickup object is destroyed only after the animation and hearts are stopped.
		Destroy (GameObject.Find ("Partitura30"));
	}

	void OnTriggerEnter(Collider other) //this is the call to fire the coroutine
	{
		if (other.gameObject.tag == "Player") 
		{ 
			
			
			GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
			
			GameObject.Find("Lvl10sphere").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("PisoStart3").GetComponent<MeshRenderer>().enabled = true;

			GameObject.Find ("Eternal03").GetComponent<ParticleSystem> ().Play ();
			
			GameObject.Find ("TBars1").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("Bars1").GetComponent<BoxCollider> ().enabled = true;

			
			// swp3 comes only from Start, so it reflects the flag saved before this scene began,
			// not one written by this touch.
			if (swp3 == 0) {
				Save.SaveFloat ("PartiCheck30", 1f);
				
				StartCoroutine (MyMethod ());

				
				
			} else {
				Destroy (GameObject.Find ("Partitura30"));
				
			}
		}
	}
	
	void Start(){
		
		
		try {
			swp3 = Load.LoadFloat("PartiCheck30");
		} catch {
			swp3 = 0;
			
		}
		
	}

}

/*
 * Player sheet pickup. The trigger saves PartiCheck24 and MikuPos, and the coroutine counts the
 * sheet, shows the sheet for the new count and plays sounds while miku's DanceP bool is set for
 * three seconds. It then destroys the pickup. When the flag is already 1, Start switches on the
 * rain path, portal, exit turtle and climbing figures, so a reload shows the completed area.
 */
using UnityEngine;
using System.Collections;

public class Partitura24 : MonoBehaviour {

	float swp;
	float swexit;
	int countparti;
	Animator anim;
	public GameObject MikuPos;
	
	IEnumerator MyMethod() {
		try{
			countparti = Load.LoadInt ("Saveparti");
		} catch {
			countparti = 0;
		}
		
		countparti = countparti + 1;
		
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
		GameObject.Find ("Partitura24").GetComponent<AudioSource>().Play ();
		GameObject.Find ("Partitura24").transform.Translate (100, 100, 100);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds(3.0f);

		anim.SetBool ("DanceP", false);
		
		Destroy (GameObject.Find ("Partitura24"));
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			// The flag and position are saved on entry, before the three-second wait. If the scene
			// is left during the wait, Start still treats the pickup as collected.
			Save.SaveFloat("PartiCheck24", 1);
			StartCoroutine (MyMethod ());
			Save.SavePos ("MikuPos",MikuPos);
		}	
	}
	
	void Start () {
		try{
			swp = Load.LoadFloat ("PartiCheck24");
		} catch {
			swp = 0;
		}
		
		// Every step below needs the named object to be active. Otherwise GameObject.Find returns
		// null, the next GetComponent call throws, and the remaining steps, including the
		// self-destroy, are skipped.
		if (swp == 1) {
			// The rain meshes are only made visible. The only colliders this method turns on
			// belong to RPlane01 and RPlane02.
			GameObject.Find ("PRain07").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("Portal_01").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("RPlane01").GetComponent<BoxCollider>().enabled = true;
			
			GameObject.Find ("SRain07").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("RPlane02").GetComponent<BoxCollider>().enabled = true;
			
			// CrossFade blends each of the seven figures from its current clip to climbing over
			// the default fade time. Each figure's Animation component must hold a clip with that
			// name.
			GameObject.Find ("PUltraLowPolyR01").GetComponent<Animation>().CrossFade ("climbing");
			GameObject.Find ("PUltraLowPolyR02").GetComponent<Animation>().CrossFade ("climbing");
			GameObject.Find ("PUltraLowPolyR03").GetComponent<Animation>().CrossFade ("climbing");
			GameObject.Find ("PUltraLowPolyR04").GetComponent<Animation>().CrossFade ("climbing");
			GameObject.Find ("PUltraLowPolyR05").GetComponent<Animation>().CrossFade ("climbing");
			GameObject.Find ("PUltraLowPolyR06").GetComponent<Animation>().CrossFade ("climbing");
			GameObject.Find ("PUltraLowPolyR07").GetComponent<Animation>().CrossFade ("climbing");
			// Disabling this component on the same seven objects stops Unity from calling its
			// per-frame methods, such as Update, for them.
			GameObject.Find ("PUltraLowPolyR01").GetComponent<Lvl08TouchPwei>().enabled = false;
			GameObject.Find ("PUltraLowPolyR02").GetComponent<Lvl08TouchPwei>().enabled = false;
			GameObject.Find ("PUltraLowPolyR03").GetComponent<Lvl08TouchPwei>().enabled = false;
			GameObject.Find ("PUltraLowPolyR04").GetComponent<Lvl08TouchPwei>().enabled = false;
			GameObject.Find ("PUltraLowPolyR05").GetComponent<Lvl08TouchPwei>().enabled = false;
			GameObject.Find ("PUltraLowPolyR06").GetComponent<Lvl08TouchPwei>().enabled = false;
			GameObject.Find ("PUltraLowPolyR07").GetComponent<Lvl08TouchPwei>().enabled = false;
			// AroT01 to AroT10 are only made visible; no collider on them is enabled here.
			GameObject.Find ("AroT01").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("AroT02").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("AroT03").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("AroT04").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("AroT05").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("AroT06").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("AroT07").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("AroT08").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("AroT09").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("AroT10").GetComponent<MeshRenderer>().enabled = true;
			
			// The PRain and SRain pairs 01 to 06 are shown together, joining PRain07 and SRain07
			// enabled above.
			GameObject.Find ("PRain01").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("SRain01").GetComponent<MeshRenderer>().enabled = true;
			
			GameObject.Find ("PRain02").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("SRain02").GetComponent<MeshRenderer>().enabled = true;
			
			GameObject.Find ("PRain03").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("SRain03").GetComponent<MeshRenderer>().enabled = true;
			
			GameObject.Find ("PRain04").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("SRain04").GetComponent<MeshRenderer>().enabled = true;

			GameObject.Find ("PRain05").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("SRain05").GetComponent<MeshRenderer>().enabled = true;
		
			GameObject.Find ("PRain06").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("SRain06").GetComponent<MeshRenderer>().enabled = true;
			
			// The two turtle objects use SkinnedMeshRenderer while the corridor uses MeshRenderer,
			// so each line asks for the renderer type its object carries.
			GameObject.Find ("TortugaTExit").GetComponent<SkinnedMeshRenderer>().enabled = true;
			GameObject.Find ("CentroTExit").GetComponent<SkinnedMeshRenderer>().enabled = true;
			GameObject.Find ("CorredorTExit").GetComponent<MeshRenderer>().enabled = true;
			
			// Unlike the other steps, this starts motion on CubeTurtle2 rather than just showing
			// an object, and it runs on every load after collection.
			GameObject.Find ("CubeTurtle2").GetComponent<hoMove>().StartMove();
			
			// The three StarsTrineo particle systems are started in the same pass.
			GameObject.Find ("StarsTrineo1").GetComponent<ParticleSystem>().Play ();
			GameObject.Find ("StarsTrineo2").GetComponent<ParticleSystem>().Play ();
			GameObject.Find ("StarsTrineo3").GetComponent<ParticleSystem>().Play ();

			// Reached only if every Find above succeeded; it removes the pickup so it cannot be
			// collected again.
			Destroy (GameObject.Find ("Partitura24"));
		}
	}
}

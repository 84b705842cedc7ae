/*
 * Player sheet pickup that also reshapes the level. On entry it moves CIsland_04, plays cloud
 * sound and light particles, and saves PartiCheck22 and MikuPos. Its coroutine counts the sheet,
 * shows sheet 22 to 24 by count and sets miku's DanceP for three seconds before destroying the
 * pickup. Start rebuilds the changed layout when the flag is already 1.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using System.Collections.Generic;

public class Partitura22 : MonoBehaviour{
	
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
		
		// The Animator is fetched before the yield, so an object named miku must exist then.
		// DanceP stays true through the three-second wait and is cleared afterwards.
		anim.SetBool ("DanceP", true);
		
		
		//Sonido
		GameObject.Find ("Partitura22").GetComponent<AudioSource>().Play ();
		GameObject.Find ("Partitura22").transform.Translate (100, 100, 100);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play ();
		
		yield return new WaitForSeconds(3.0f);
		
		anim.SetBool ("DanceP", false);
		
		Destroy (GameObject.Find ("Partitura22"));
		
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			
			GameObject.Find ("CIsland_04").transform.position = new Vector3(-56.73977f,-8.820139f,89.68001f);
			GameObject.Find ("Nubes").GetComponent<AudioSource>().Play ();
			GameObject.Find ("Eternal_Light2").GetComponent<ParticleSystem>().Play ();
			
			Save.SaveFloat("PartiCheck22", 1);
			// StartCoroutine runs the coroutine up to its first yield immediately, so the count
			// and sheet window are already saved when SavePos records MikuPos.
			StartCoroutine (MyMethod ());
			Save.SavePos ("MikuPos",MikuPos);
		}	
	}
	
	void Start () {
		try{
			swp = Load.LoadFloat ("PartiCheck22");
		} catch {
			swp = 0;
		}
		
		// Restores the finished layout on reload, including islands, the bridge and removals the
		// trigger itself never performs. GameObject.Find returns null for missing or inactive
		// objects, so a renamed one makes the GetComponent call throw and stops the rest of Start.
		if (swp == 1) {
			GameObject.Find ("Eternal_Light2").GetComponent<ParticleSystem>().Play ();
			GameObject.Find ("Eternal_Light").GetComponent<ParticleSystem>().Play ();
			GameObject.Find ("CIsland_04").transform.position = new Vector3(-56.73977f,-8.820139f,89.68001f);	
			GameObject.Find ("CIsland_03").transform.position = new Vector3(-22.30977f,-8.23014f,75.4f);	
			
			GameObject.Find ("CIsland_02").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("CIsland_02").GetComponent<MeshCollider>().enabled = true;
			GameObject.Find ("CBridge01").GetComponent<MeshRenderer>().enabled = true;
			Destroy (GameObject.Find("PuzzleTanks"));
			Destroy (GameObject.Find ("Island_03"));
			Destroy (GameObject.Find ("Img02"));
			Destroy (GameObject.Find ("Img01"));
			Destroy (GameObject.Find ("CubeTurtle"));
			
			Destroy (GameObject.Find ("Partitura22"));
		}
	}
}

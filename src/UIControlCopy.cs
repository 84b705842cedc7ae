/*
 * Runs the intro at scene start from the saved float DivaOk: 1 skips to the end state with a
 * subtitle, and anything else runs the timed logo sequence.
 */
using UnityEngine;
using System.Collections;

public class UIControlCopy : MonoBehaviour {
	
	public Camera cam1;
	/// <summary>
	/// A load that throws leaves this at 0, so the timed intro runs.
	/// </summary>
	float divaok;
	
	
	IEnumerator Copyrights01() { //Cambia de logo del grupo a logo hecho con Unity.
		yield return new WaitForSeconds(2);	
		Destroy(GameObject.Find("Jaki"));
	}
	
	IEnumerator Copyrights02() {
		yield return new WaitForSeconds(5);	
		cam1.GetComponent<AudioSource>().Play();
		GameObject.Find("Copy").GetComponent<UnityEngine.UI.Text>().text = "Ver. 1.0";

		Destroy(GameObject.Find("BCopy"));
	}
	
	
	IEnumerator MyMethod() {
		yield return new WaitForSeconds(5);	
		GameObject.Find("Subtitulos").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
	}
	
	void Start() {
	 	
		try {
			divaok = Load.LoadFloat ("DivaOk");
		}
		catch {
			divaok = 0;
		}		
		
		
		if (divaok == 1) {
			Destroy(GameObject.Find("Jaki"));
			Destroy(GameObject.Find("BCopy"));
			cam1.GetComponent<AudioSource>().Play();
			// Resetting to 0 makes the next Start play the timed intro.
			Save.SaveFloat("DivaOk",0);
			GameObject.Find("Subtitulos").GetComponent<UnityEngine.UI.Text>().text = "Ahhh, it was fun!";
				StartCoroutine(MyMethod());
			GameObject.Find("a1").GetComponent<AudioSource>().Play();
		}
		else {

		// Both coroutines start now, so Jaki goes at 2 seconds and BCopy at 5.
		StartCoroutine(Copyrights01());
		StartCoroutine(Copyrights02());
		
		}


	}
}

/*
 * On Start, finds "miku", sets its "Saludar" animator bool, plays its AudioSource and shows
 * "Go!!!" in Subtitulos, then clears the bool and the text after 2 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lvl10Start : MonoBehaviour
{
	GameObject MikuPos;
	Animator anim;
	float swp;
	float again;

	IEnumerator MyMethod()
	{
		anim.SetBool("Saludar", true );
		MikuPos.GetComponent<AudioSource>().Play();
		
		GameObject.Find ("Subtitulos").GetComponent<UnityEngine.UI.Text> ().text = "Go!!!";
		
		// Subtitulos is looked up by name again after the wait, so it must still exist and be
		// active 2 seconds after Start.
		yield return new WaitForSeconds(2);
		
		anim.SetBool("Saludar", false );
		GameObject.Find ("Subtitulos").GetComponent<UnityEngine.UI.Text> ().text = "";
	}
	
	// Use this for initialization
	void Start () 
	{
		MikuPos = GameObject.Find("miku");
		anim = MikuPos.GetComponent<Animator>();
		StartCoroutine(MyMethod());
	}

	
}

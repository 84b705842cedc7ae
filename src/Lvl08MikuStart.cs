/*
 * At start, plays a 2-second greeting with a "Go!!!" subtitle, then restores or records the
 * MikuPos position based on the PartiCheck22 save value.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Lvl08MikuStart : MonoBehaviour {

	public GameObject MikuPos;
	public GameObject Mcam2;
	private Animator anim;
	public AudioSource ready;
	private float swp;

	IEnumerator MyMethod() {
		anim.SetBool ("Saludar", true);
		ready.Play ();
		GameObject.Find("Subtitulos").GetComponent<Text>().text = "Go!!!";
		yield return new WaitForSeconds(2);
		anim.SetBool ("Saludar", false);
		GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;
	}

	void Start () {
		anim = GameObject.Find ("miku").GetComponent<Animator>();
		StartCoroutine(MyMethod());

		try{
			swp	= Load.LoadFloat("PartiCheck22");
		}catch{
			swp = 0;
		}

		// A value of 1 loads the stored position; any other value, including a failed load read as
		// 0, saves the current one.
		if (swp == 1) {
			Load.LoadPos("MikuPos",MikuPos);
		} else {
			Save.SavePos("MikuPos",MikuPos);
		}
	}
}

using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Checks the "PosiCheck" value at scene start. At 4, 5 or 6 it restores MikuPos; otherwise it
/// saves the current position and sets PosiCheck to 4, so later loads restore instead. It then
/// plays a 2-second wave with a "Go!!!" subtitle.
/// </summary>
public class Lvl02RocetaStart : MonoBehaviour {

	public GameObject	MikuPos;
	public GameObject	Mcam2;
	public AudioSource	ready;
	private Animator	anim;
	private float		swp;

	IEnumerator MyMethod () {
		anim.SetBool ("Saludar", true);
		ready.Play();
		GameObject.Find ("Subtitulos").GetComponent<Text> ().text = "Go!!!";
		yield return new WaitForSeconds (2);
		anim.SetBool ("Saludar", false);
		GameObject.Find ("Subtitulos").GetComponent<Text> ().text = "";
	}
	// Use this for initialization
	void Start () {
		// Must be set before MyMethod starts, because that coroutine uses anim right away.
		anim= GameObject.Find ("miku").GetComponent<Animator> ();
		try {
		swp=Load.LoadFloat ("PosiCheck");			
		}catch{
		// A failed load gives 0, which takes the save branch.
		swp=0;
		}
		if(swp==4 || swp==5 || swp==6){
			Load.LoadPos("MikuPos",MikuPos);
		}else{
			Save.SavePos("MikuPos",MikuPos);
			Save.SaveFloat ("PosiCheck", 4f);
		}
		StartCoroutine (MyMethod());
	}
}

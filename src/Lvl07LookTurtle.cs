/*
 * Drives greeting cutscenes and the level exit from trigger volumes, told apart by this object's
 * name. LookTurtle and LookTurtle2 each start a pair of coroutines. One sets the "Saludar"
 * animator flag for 3 seconds. The other plays "Look2T" for 5 seconds, returns to "WalkTurtle" and
 * clears its guard flag. Lvl08Exit shows a loading image, saves 9 as NxtLevel and loads Level09.
 */
using UnityEngine;
using System.Collections;

public class Lvl07LookTurtle : MonoBehaviour {

	public Animator anim;
	public Animator xanim;
	public Animation anim2;
	public AudioSource ready;
	public AudioSource ready2;
	private bool sw1;
	private bool sw2;
	public Texture Textura01; 

	IEnumerator MyMethod() {
		anim.SetBool ("Saludar", true);
		ready.Play ();
		yield return new WaitForSeconds(3);
		anim.SetBool ("Saludar", false);
	}

	IEnumerator MyMethod2() {
		anim2.CrossFade ("Look2T");
		ready2.Play ();
		yield return new WaitForSeconds(5);
		anim2.CrossFade ("WalkTurtle");
		sw1 = false;
	}

	IEnumerator MyMethod3() {
		xanim.SetBool ("Saludar", true);
		ready.Play ();
		yield return new WaitForSeconds(3);
		xanim.SetBool ("Saludar", false);
	}

	IEnumerator MyMethod4() {
		anim2.CrossFade ("Look2T");
		ready2.Play ();
		yield return new WaitForSeconds(5);
		anim2.CrossFade ("WalkTurtle");
		sw2 = false;
	}

	void OnTriggerEnter(Collider other) {

		if (other.gameObject.tag == "Player" && name == "LookTurtle") {
			// The guard stays true until MyMethod2 finishes, so entering again within those 5
			// seconds starts nothing new.
			if (!sw1){
				sw1=true;
				StartCoroutine(MyMethod());
				StartCoroutine(MyMethod2());		
			}
		} else if (other.gameObject.tag == "Player" && name == "LookTurtle2") {
			if (!sw2){
				sw2=true;
				StartCoroutine(MyMethod3());
				StartCoroutine(MyMethod4());		
			}

		} else if (other.gameObject.tag == "Player" && name == "Lvl08Exit") {
			
			GameObject.Find("BackMenu").GetComponent<AudioSource>().Play();
			GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture=Textura01;
			GameObject.Find("CameraImg2").GetComponent<Camera>().enabled=true;
			Save.SaveFloat("NxtLevel",9);
			Application.LoadLevel("Level09");
		} 
	}
}

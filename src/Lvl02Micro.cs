/*
 * A timed stage show started by a trigger. It runs when the player enters while TNote03's swagain
 * is 0, or any collider enters while it is 2, and only if this object's audio is not already
 * playing. It blacks out seven TarimaBG panels and starts ten coroutines in the same frame, so
 * their waits all count from that moment. Sing hands control and camera to the performance for 18
 * seconds. The Sing* note routines light one panel each at 1 to 7 seconds, in the order C, D, E,
 * F, G, A, B. SingDom turns on Update's flicker at 8 seconds, and SingAgain sets swagain to 1 at
 * 20 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Lvl02Micro : MonoBehaviour {

	
	/// <summary>
	/// Turns off player movement, both mobile control canvases and TouchMiku, sets the Animator
	/// "Sing" flag and swaps camain for camsing. After 18 seconds it undoes each of these.
	/// </summary>
	IEnumerator Sing () {

		GameObject.Find ("Subtitulos").GetComponent<Text> ().text = "Music: Buchinuke! 2008! © Producer doriko";
		GameObject.Find ("Equalizar01").GetComponent<MeshRenderer> ().enabled = true;
		GameObject.Find ("Equalizar02").GetComponent<MeshRenderer> ().enabled = true;

		GameObject.Find ("miku").GetComponent<UnitySampleAssets.Characters.ThirdPerson.ThirdPersonUserControl> ().enabled = false;
		GameObject.Find ("MobileSingleStickControlRig").GetComponent<Canvas> ().enabled = false;
		GameObject.Find ("TMiku").GetComponent<TouchMiku> ().enabled = false;
		animsing.SetBool ("Sing", true);
		camain.enabled = false;
		camsing.enabled = true;
		GameObject.Find ("DualTouchMobileControls").GetComponent<Canvas> ().enabled = false;
		// The note coroutines run alongside this wait, so all panels are lit before it ends.
		yield return new WaitForSeconds (18);
		GameObject.Find ("Subtitulos").GetComponent<Text> ().text = "";
		GameObject.Find ("Equalizar01").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find ("Equalizar02").GetComponent<MeshRenderer> ().enabled = false;
		animsing.SetBool ("Sing", false);
		camsing.enabled = false;
		camain.enabled = true;
		GameObject.Find ("DualTouchMobileControls").GetComponent<Canvas> ().enabled = true;
		GameObject.Find ("MobileSingleStickControlRig").GetComponent<Canvas> ().enabled = true;
		GameObject.Find ("miku").GetComponent<UnitySampleAssets.Characters.ThirdPerson.ThirdPersonUserControl> ().enabled = true;
		GameObject.Find ("TMiku").GetComponent<TouchMiku> ().enabled = true;
		// Stops the per-frame flicker that SingDom started at 8 seconds, so it lasts about 10
		// seconds.
		swleads=false;
	}

	IEnumerator SingDo () {

		yield return new WaitForSeconds (1);
		GameObject.Find("TarimaBGC").GetComponent<Renderer>().material.color=Color.white;
		GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color=new Color (Random.value,Random.value,Random.value);
		// Equalizar02 copies Equalizar01's new random colour, so both always match.
		GameObject.Find("Equalizar02").GetComponent<Renderer>().material.color=GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color;
	}

	IEnumerator SingRe () {

		yield return new WaitForSeconds (2);
		GameObject.Find("TarimaBGD").GetComponent<Renderer>().material.color=Color.white;
		GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color=new Color (Random.value,Random.value,Random.value);
		GameObject.Find("Equalizar02").GetComponent<Renderer>().material.color=GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color;
	}

	IEnumerator SingMi () {

		yield return new WaitForSeconds (3);
		GameObject.Find("TarimaBGE").GetComponent<Renderer>().material.color=Color.white;
		GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color=new Color (Random.value,Random.value,Random.value);
		GameObject.Find("Equalizar02").GetComponent<Renderer>().material.color=GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color;
	}

	IEnumerator SingFa () {

		yield return new WaitForSeconds (4);
		GameObject.Find("TarimaBGF").GetComponent<Renderer>().material.color=Color.white;
		GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color=new Color (Random.value,Random.value,Random.value);
		GameObject.Find("Equalizar02").GetComponent<Renderer>().material.color=GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color;
	}

	IEnumerator SingSol () {

		yield return new WaitForSeconds (5);
		GameObject.Find("TarimaBGG").GetComponent<Renderer>().material.color=Color.white;
		GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color=new Color (Random.value,Random.value,Random.value);
		GameObject.Find("Equalizar02").GetComponent<Renderer>().material.color=GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color;
	}

	IEnumerator SingLa () {

		yield return new WaitForSeconds (6);
		GameObject.Find("TarimaBGA").GetComponent<Renderer>().material.color=Color.white;
		GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color=new Color (Random.value,Random.value,Random.value);
		GameObject.Find("Equalizar02").GetComponent<Renderer>().material.color=GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color;
	}

	IEnumerator SingSi () {

		yield return new WaitForSeconds (7);
		GameObject.Find("TarimaBGB").GetComponent<Renderer>().material.color=Color.white;
		GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color=new Color (Random.value,Random.value,Random.value);
		GameObject.Find("Equalizar02").GetComponent<Renderer>().material.color=GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color;
	}

	IEnumerator SingDom () {

		yield return new WaitForSeconds (8);
		// From here on, Update changes the equalizer colour every 5 frames instead of once per
		// note.
		swleads = true;
		GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color=new Color (Random.value,Random.value,Random.value);
		GameObject.Find("Equalizar02").GetComponent<Renderer>().material.color=GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color;
	}

	IEnumerator SingAgain () {

		yield return new WaitForSeconds (20);
		// While swagain stays 1, neither start condition in OnTriggerEnter holds.
		GameObject.Find ("TNote03").GetComponent<Lvl02DoReMiTrig>().swagain=1;
	}




	public Animator			animsing;
	public Camera			camain;
	public Camera			camsing;
	/// <summary>
	/// Frame counter for the flicker; reset to 0 after each colour change.
	/// </summary>
	private int				leds;
	private bool			swleads;


	void Update () {
		if (swleads){
			leds ++;
			// Counts frames, not time, so at 60 fps the colour changes about 12 times a second.
			if(leds>=5){
				GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color=new Color (Random.value,Random.value,Random.value);
				GameObject.Find("Equalizar02").GetComponent<Renderer>().material.color=GameObject.Find("Equalizar01").GetComponent<Renderer>().material.color;
				leds=0;
			}
		}
	}

	void OnTriggerEnter(Collider other){
		// Reads as (Player and swagain == 0) or swagain == 2. In the second case the collider's
		// tag is not checked.
		if ((other.gameObject.tag == "Player" && GameObject.Find("TNote03").GetComponent<Lvl02DoReMiTrig>().swagain==0) || GameObject.Find("TNote03").GetComponent<Lvl02DoReMiTrig>().swagain==2) {

			// While the song plays, re-entering does not start a second set of coroutines.
			if(!GetComponent<AudioSource>().isPlaying){
			GetComponent<AudioSource>().Play();
			
			// The panels go back to black so the note routines light them from dark.
			GameObject.Find("TarimaBGA").GetComponent<Renderer>().material.color=Color.black;
			GameObject.Find("TarimaBGB").GetComponent<Renderer>().material.color=Color.black;
			GameObject.Find("TarimaBGC").GetComponent<Renderer>().material.color=Color.black;
			GameObject.Find("TarimaBGD").GetComponent<Renderer>().material.color=Color.black;
			GameObject.Find("TarimaBGE").GetComponent<Renderer>().material.color=Color.black;
			GameObject.Find("TarimaBGF").GetComponent<Renderer>().material.color=Color.black;
			GameObject.Find("TarimaBGG").GetComponent<Renderer>().material.color=Color.black;
			
			StartCoroutine (Sing ());
			StartCoroutine (SingDo ());
			StartCoroutine (SingRe ());
			StartCoroutine (SingMi ());
			StartCoroutine (SingFa ());
			StartCoroutine (SingSol ());
			StartCoroutine (SingLa ());
			StartCoroutine (SingSi ());
			StartCoroutine (SingDom ());
			StartCoroutine (SingAgain ());
			}
		}
	}
}

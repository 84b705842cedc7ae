/*
 * Starts the closing sleigh sequence once the reindeer is fed, the costume is on and 10 presents
 * are collected, all read from Lvl07Vars on "BoxGifts". It switches cameras and music and takes
 * control from the player. It turns off the three pine colliders and the touch-control canvases,
 * then hands motion to the hoMove on AllTrineo. A subtitle credit is shown and then cleared 4
 * seconds later by BorrarSubs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Lvl07MoveTrineo : MonoBehaviour {

	public Animator anim;
	private bool swmv;
	public Camera cam1;
	public Camera cam2;

	IEnumerator BorrarSubs() {

		yield return new WaitForSeconds(4);
		GameObject.Find ("Subtitulos").GetComponent<Text>().text = string.Empty;	

	}

	void OnTriggerEnter(Collider other) {

		// swmv is set inside and never cleared, so the sequence starts only once.
		if (other.gameObject.tag == "Player" && !swmv && GameObject.Find ("BoxGifts").GetComponent<Lvl07Vars> ().CountRenoOk ==1 
			    && GameObject.Find ("BoxGifts").GetComponent<Lvl07Vars> ().CountMikuOk ==1 && GameObject.Find ("BoxGifts").GetComponent<Lvl07Vars> ().CountPresents>=10) {
			
			cam1.enabled=false;		
			cam2.enabled=true;
			swmv = true;
			GameObject.Find ("MushroomT3").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("MushroomT4").GetComponent<AudioSource> ().Play ();
			// The character is looked up by the name XmasMiku, so this step depends on the
			// costumed object carrying that name.
			GameObject.Find ("XmasMiku").GetComponent<UnitySampleAssets.Characters.ThirdPerson.ThirdPersonUserControl> ().enabled = false;
			GameObject.Find ("XmasMiku").GetComponent<UnitySampleAssets.Characters.ThirdPerson.ThirdPersonCharacter>().enabled = false;
			anim.SetBool("DanceP",true);

			GameObject.Find ("TPine01").GetComponent<BoxCollider>().enabled=false;	
			GameObject.Find ("TPine02").GetComponent<BoxCollider>().enabled=false;	
			GameObject.Find ("TPine03").GetComponent<BoxCollider>().enabled=false;	
			GameObject.Find ("RenoTrineo").GetComponent<Animation>().CrossFade("run_");	
			GameObject.Find ("MobileSingleStickControlRig").GetComponent<Canvas>().enabled = false;
			GameObject.Find ("DualTouchMobileControls").GetComponent<Canvas>().enabled = false;

			GameObject.Find ("MTrineo").GetComponent<hoMove>().Stop();
			GameObject.Find ("AllTrineo").GetComponent<hoMove>().StartMove();
			GameObject.Find ("StarsTrineo").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("Subtitulos").GetComponent<Text>().text = "Music: Requiem for the Phantasma © Producer Deadball P";	
			StartCoroutine (BorrarSubs());
		}
	}
}

/*
 * Scores cannonball hits on the barrels, with swtarget on the CanonBala shooter counting how many
 * targets have been hit. When a ball tagged CanonBola arrives while swtarget is 0, it counts as
 * the first target: effects play, swtarget becomes 1, the view switches from the flight camera to
 * the aim camera, and coroutines change the sign and remove the first barrel. A hit while swtarget
 * is 1 ends the game: swtarget becomes 2, cannon input is disabled, the character and its controls
 * return with the main camera, and the game's blocks, trigger and shooter are destroyed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Lvl03G03HitBarrel : MonoBehaviour
{
	public Camera camg0301;
	public Camera camg0302;
	public Camera camg0303;
	private Animator anim;
	public Material G03MatComplete;
	public Material G03MatGreat;
	public Material G03MatReady;
	public Material G03MatShoot;
	

	void  Start (){
		anim = GameObject.Find("miku").GetComponent<Animator>();
	}
	/// <summary>
	/// Runs alongside Yata012, so the sign goes from great to ready at two seconds and then to
	/// shoot at four seconds.
	/// </summary>
	IEnumerator Yata01(){
		
		yield return new WaitForSeconds (2f);
		GameObject.Find ("CaptionG01").GetComponent<AudioSource>().Play();
		GameObject.Find ("G03Letras").GetComponent<Renderer>().material = G03MatReady;
		
	}

	IEnumerator Yata012(){
		yield return new WaitForSeconds (4f);
		GameObject.Find ("G03Letras").GetComponent<Renderer>().material = G03MatShoot;
		UnityEngine.Object.Destroy(GameObject.Find("BarrelG03T01"));
		
	}
	
	IEnumerator Yata02(){
		anim.SetBool("Saludar",true);
		yield return new WaitForSeconds (2f);
		anim.SetBool("Saludar",false);
		// The second barrel is removed only after the two-second wave.
		UnityEngine.Object.Destroy(GameObject.Find("BarrelG03T02"));
		
	}
	
	void  OnTriggerEnter ( Collider other){
		if(other.gameObject.tag =="CanonBola" && GameObject.Find("CanonBala").GetComponent<Lvl03G03ShooCanon>().swtarget == 0f){
			GameObject.Find("SetGame03").GetComponent<AudioSource>().Play();
			GameObject.Find("BigBang01").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("G03Letras").GetComponent<Renderer>().material = G03MatGreat;
			GameObject.Find("Target01").GetComponent<AudioSource>().Play();
			GameObject.Find("CanonBala").GetComponent<Lvl03G03ShooCanon>().swtarget = 1f;
			// A first hit sets the shot counter to 0; the shot's pending reset makes it 1, so the
			// second barrel gets a full set of attempts.
			GameObject.Find("CanonBala").GetComponent<Lvl03G03ShooCanon>().intentos = 0;
			StartCoroutine (Yata01());
			StartCoroutine (Yata012());
			camg0303.enabled = false;
			camg0302.enabled = true;
					
		}else if(other.gameObject.tag =="CanonBola" && GameObject.Find("CanonBala").GetComponent<Lvl03G03ShooCanon>().swtarget == 1f){
			// A swtarget of 2 marks both barrels hit, and the shooter's five-second reset checks
			// for that value.
			GameObject.Find("CanonBala").GetComponent<Lvl03G03ShooCanon>().swtarget = 2f;
			GameObject.Find("SetGame03").GetComponent<AudioSource>().Play();
			GameObject.Find("Target02").GetComponent<AudioSource>().Play();
			GameObject.Find("BigBang02").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("CanonBala").GetComponent<Lvl03G03ShooCanon>().enabled = false;
			GameObject.Find ("miku").GetComponent<UnitySampleAssets.Characters.ThirdPerson.ThirdPersonUserControl>().enabled = true;
			GameObject.Find ("miku").GetComponent<Animator>().enabled = true;
			GameObject.Find ("TMiku").GetComponent<TouchMiku>().enabled=true;
			GameObject.Find ("CanonLine003").GetComponent<Lvl03G03RotaCanon>().enabled = false;
			camg0302.enabled = false;
			camg0303.enabled = false;
			camg0301.enabled = true;
			UnityEngine.Object.Destroy(GameObject.Find("CubeG03"));
			UnityEngine.Object.Destroy(GameObject.Find("CubeG03G"));
			UnityEngine.Object.Destroy(GameObject.Find("TSwG03"));
			// The shooter is destroyed here, so nothing later in this branch reads it.
			UnityEngine.Object.Destroy(GameObject.Find("CanonBala"));
			GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled = true;
			GameObject.Find("DualTouchMobileControls3").GetComponent<Canvas>().enabled = false;
			GameObject.Find("G03Complete01").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find("G03Complete02").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("G03Letras").GetComponent<Renderer>().material = G03MatComplete;
			// TSwG03 was passed to Destroy above, but Unity removes objects only at the end of the
			// frame, so Find still returns it here.
			GameObject.Find ("TSwG03").GetComponent<Lvl03G03TSwG03>().camg0303.enabled=false;
			GameObject.Find ("TSwG03").GetComponent<Lvl03G03TSwG03>().camg0302.enabled=false;

			StartCoroutine (Yata02());

		}
				
	}
}

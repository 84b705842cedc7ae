/*
 * Starts the cannon game when the player enters this trigger, and at load clears the game if it
 * has already been won. Start reads the saved Lvl03Game03 value. A value of 1 removes the barrels,
 * effects and blocks, shows the complete markers, and destroys the TSwG03 object after two
 * seconds. Entering the trigger swaps the main camera for the aim camera, turns off the
 * character's input, animator and touch component, and swaps the touch canvases. StartCanon then
 * enables the shooter and the aiming after five seconds. Lvl03G03ShooCanon and Lvl03G03HitBarrel
 * switch cameras through this component's camg0302 and camg0303 fields.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Lvl03G03TSwG03 : MonoBehaviour
{
	
		public Camera camg0301;
		public Camera  camg0302;
		public Camera  camg0303;
		private float  G03Estado;
		public Material G03MatReady;
		public Material G03MatShoot;
		public Material G03MatComplete;

		
		void Start ()
		{		
			try{
				G03Estado = Load.LoadFloat("Lvl03Game03");
			}
			catch
			{
				// A failed read is treated as a game not yet won.
				G03Estado = 0f;
			}
			
			if(G03Estado==1f){
				GameObject.Find("DualTouchMobileControls3").GetComponent<Canvas>().enabled = false;
				UnityEngine.Object.Destroy(GameObject.Find ("BigBang01"));
				UnityEngine.Object.Destroy(GameObject.Find ("BigBang02"));
				UnityEngine.Object.Destroy(GameObject.Find ("CubeG03"));
				UnityEngine.Object.Destroy(GameObject.Find ("CubeG03G"));
				UnityEngine.Object.Destroy(GameObject.Find ("BarrelG03T01"));
				UnityEngine.Object.Destroy(GameObject.Find ("BarrelG03T02"));
				UnityEngine.Object.Destroy(GameObject.Find ("TSwG03"),2f);
				GameObject.Find("G03Complete01").GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find("G03Complete02").GetComponent<MeshRenderer>().enabled = true;
				GameObject.Find ("G03Letras").GetComponent<Renderer>().material = G03MatComplete;
			}
		}
	
	IEnumerator StartCanon(){
		GameObject.Find ("CaptionG01").GetComponent<AudioSource>().Play();
		GameObject.Find ("G03Letras").GetComponent<Renderer>().material = G03MatReady;
		yield return new WaitForSeconds (5f);
		// The shooter and the aiming are switched on only after the five-second ready phase.
		GameObject.Find ("G03Letras").GetComponent<Renderer>().material = G03MatShoot;
		GameObject.Find("CanonBala").GetComponent<Lvl03G03ShooCanon>().enabled=true;
		GameObject.Find("CanonLine003").GetComponent<Lvl03G03RotaCanon>().enabled=true;
	}
	
	void  OnTriggerEnter ( Collider other){
		if (( other.gameObject.tag == "Player")){
			camg0301.enabled = false;
			camg0302.enabled = true;
			GameObject.Find ("miku").GetComponent<UnitySampleAssets.Characters.ThirdPerson.ThirdPersonUserControl>().enabled = false;
			GameObject.Find ("miku").GetComponent<Animator>().enabled = false;
			GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled = false;
			GameObject.Find("DualTouchMobileControls3").GetComponent<Canvas>().enabled = true;
			GameObject.Find ("TMiku").GetComponent<TouchMiku>().enabled=false;
			StartCoroutine (StartCanon());
		}
	}
}

/*
 * Runs a jump game on a trigger, with jumpm holding its progress. The player's first entry moves
 * jumpm from 0 to 1, and after a three-second ready phase it becomes 2. Entries while jumpm is 2
 * push GHit upward until the Juice flag is set, and then jumpm becomes 3 and Final completes the
 * game. Lvl03G02ExitHit reads jumpm and MStop and resets jumpm from 2 to 0. When the saved
 * Lvl03Game02 value is 1, Start shows the complete sign and removes the triggers.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Lvl03G02Hit : MonoBehaviour
{
	public GameObject GHit;
	public Material MStop;
	public Material MReady;
	public Material MJump;
	public Material MComplete;
	private Rigidbody rb1;
	private int hit;
	private float  G02Estado;
	/// <summary>
	/// 0 means idle, 1 means waiting out the ready delay, 2 means playing and 3 means finished;
	/// this object's trigger and Lvl03G02ExitHit both change it.
	/// </summary>
	public int jumpm =0;

	void Start ()
	{		
		try{
			// Any failure to read the saved value is treated as not completed.
			G02Estado = Load.LoadFloat("Lvl03Game02");
		}
		catch
		{
			G02Estado = 0f;
		}
		
		if(G02Estado==1f){
			GameObject.Find ("G02Sign").GetComponent<Renderer>().material = MComplete;
			GameObject.Find("Game02Cylinder001").GetComponent<Lvl03G02ControlHit>().enabled=false;
			UnityEngine.Object.Destroy(GameObject.Find ("TResetG02"));
			UnityEngine.Object.Destroy(GameObject.Find ("THit"));
		}else{
			// rb1 is assigned only on this branch, and the pushes in OnTriggerEnter use it.
			rb1 = GHit.GetComponent<Rigidbody>();
			GameObject.Find ("G02Sign").GetComponent<Renderer>().material = MStop;
		}
	}
	
	IEnumerator Jumping(){
		GameObject.Find ("G02Sign").GetComponent<Renderer>().material = MReady;
		GameObject.Find ("CaptionG01").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds (3f);
		jumpm = 2;
		GameObject.Find("Game02Cylinder001").GetComponent<Lvl03G02ControlHit>().enabled=true;
		GameObject.Find ("G02Sign").GetComponent<Renderer>().material = MJump;
	}
	
	/// <summary>
	/// jumpm is 3 from the final push and the component ends disabled, so no further trigger entry
	/// or exit restarts the game.
	/// </summary>
	IEnumerator Final(){
		GameObject.Find ("G02Sign").GetComponent<Renderer>().material = MComplete;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("G02Flowers2").GetComponent<ParticleSystem>().Play();
		UnityEngine.Object.Destroy(GameObject.Find ("CubeG02G"));
		UnityEngine.Object.Destroy(GameObject.Find ("CubeG02"));
		GameObject.Find("Game02Cylinder001").GetComponent<Lvl03G02ControlHit>().enabled=false;
		GameObject.Find ("THit").GetComponent<Lvl03G02Hit>().enabled=false;
		jumpm = 3;
		UnityEngine.Object.Destroy(GameObject.Find ("TResetG02"));
		GetComponent<Lvl03G02Hit>().enabled=false;
		
				
		
	}
	
	void  OnTriggerEnter ( Collider other){
		if(other.gameObject.tag =="Player"){
			if(jumpm==0){
				jumpm = 1;
				StartCoroutine (Jumping());
				
			}else if(jumpm==2){
				if(!GameObject.Find("Juice").GetComponent<colisionjuice>().juice){ // si no regreso el juice
					// Without the juice, the push is a random 200 to 299, because the int overload
					// leaves out 300, and jumpm stays 2 so the player can keep hitting.
					hit = Random.Range(200, 300);
					rb1.AddForce(Vector3.up* hit);
					GHit.GetComponent<AudioSource>().Play();
				}else{
					rb1.AddForce(Vector3.up * 400);
					GetComponent<AudioSource>().Play();
					// Setting 3 before Final starts keeps further entries from doing anything
					// during its one-second wait.
					jumpm = 3;
					StartCoroutine (Final());
				}
			}
		}
		
		
				
	}
}

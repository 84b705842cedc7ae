/*
 * Moves along +x at 5 units per second, playing its audio once, until x reaches 0.9. Three
 * coroutines then start together. The first greets for two seconds, then disables WhaleSonTrig3's
 * collider and Killer_whale1's Lvl06MoveWhaleSon. The second disables Killer_whale1's collider and
 * destroys the WhaleSonTrig objects after three seconds. The third saves progress and after eight
 * seconds shows whaleson2, enables TMiku's collider and clears the remaining whales and blockers.
 * Lvl06MoveWhaleSon enables this script.
 */
using UnityEngine;
using System.Collections;

public class Lvl06MoveWhale02 : MonoBehaviour {
	public GameObject whaleson2;
	public Animator anim;
	public AudioSource ready;
	public AudioSource bgm;
	public AudioSource bgm2;
	bool swp;
	bool snd;
	void Start () 
	{
		snd = false;
	}
	
	IEnumerator MyMethod() 
	{
		anim.SetBool("Saludar", true); 
		ready.Play();
		yield return new WaitForSeconds(2);
		anim.SetBool("Saludar", false);
		GameObject.Find ("WhaleSonTrig3").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("Killer_whale1").GetComponent<Lvl06MoveWhaleSon> ().enabled = false;
	}
	IEnumerator MyMethod2() 
	{
		GameObject.Find ("Killer_whale1").GetComponent<BoxCollider> ().enabled = false;
		yield return new WaitForSeconds(3);
		Destroy(GameObject.Find ("WhaleSonTrig4"));
		Destroy(GameObject.Find ("WhaleSonTrig"));
		Destroy(GameObject.Find ("WhaleSonTrig3"));
		Destroy(GameObject.Find ("WhaleSonTrig2"));
	}
	IEnumerator MyMethod3() 
	{
		// Lvl06MoveWhaleSon.Start reads FreeWilly 1 on a later load and rebuilds this end state
		// directly.
		Save.SaveFloat ("FreeWilly", 1);
		yield return new WaitForSeconds(8);
		whaleson2.GetComponent<SkinnedMeshRenderer>().enabled = true;
		GameObject.Find("TMiku").gameObject.GetComponent<BoxCollider>().enabled = true;	
		Destroy (GameObject.Find ("WhaleSonTrig"));
		Destroy(GameObject.Find ("Killer_whale1"));
		Destroy(GameObject.Find ("Rocas"));
		Destroy(GameObject.Find ("NoPasa2"));
		Destroy(GameObject.Find ("Killer_whale"));
		GameObject.Find ("Killer_whale4").transform.position = new Vector3(100, 100, 100);
		GameObject.Find ("Killer_whale4").GetComponent<AudioSource>().Stop();
	}
	void Update () 
	{
		// Checked every frame, so bgm2.Play is called again on each frame that bgm is stopped.
		if (bgm.isPlaying == false) 
		{
			bgm2.Play();
			Destroy(GameObject.Find ("Killer_whale4"));
		}
		if (swp == false) {
			transform.Translate (Time.deltaTime * 5, 0, 0);
			if (snd == false) {
				gameObject.GetComponent<AudioSource> ().Play ();
				snd = true;
			}
			if (transform.position.x >= 0.9f) {
				swp = true;
				StartCoroutine (MyMethod ());
				StartCoroutine (MyMethod2 ());
				StartCoroutine (MyMethod3 ());
			}
		}
	}
}

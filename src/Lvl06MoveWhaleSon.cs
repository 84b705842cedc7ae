/*
 * Runs the whale-son rescue once swwf on whaleson's Lvl06WhaleFree reaches 1, raising the object
 * 0.07 per frame. Past y -14, while camfear plays, it switches to the free music, shows a credit,
 * enables Lvl06MoveWhale02 on Killer_whale4 and reveals whalefather. At y 23 it sets swwf to 2 and
 * swp, then sinks 0.05 per frame to y -16.15, where both reset. Start applies saved progress.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Lvl06MoveWhaleSon : MonoBehaviour {
	float swp2;
	float swexit;
	public bool swp;
	public GameObject whaleson;
	public GameObject whalefather;
	public GameObject whaleson2;
	public AudioSource free;
	public AudioSource camfear;

	IEnumerator BorrarSubs() {
		yield return new WaitForSeconds(5);
		GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;
	}
	void Start () 
	{
		try 
		{
			swp2 = Load.LoadFloat ("FreeWilly");
		}
		catch
		{
			swp2 = 0.0f;
		}
		try 
		{
			// Equals 3 when each key is 1, as in 1+1+1; an exception from any of the three loads
			// leaves 0.
			swexit = Load.LoadFloat ("PartiCheck16") + Load.LoadFloat ("PartiCheck17") + Load.LoadFloat ("PartiCheck18");
		}
		catch
		{
			swexit = 0.0f;
		}
		if (swexit == 3) {
			GameObject.Find ("Puente01").transform.position = new Vector3(8.45380f, 1.35f, 41.13f);
		}
		// FreeWilly is saved as 1 by Lvl06MoveWhale02 at the end of the rescue. This block
		// recreates that finished state: it shows whaleson2, removes the triggers, whales and
		// blockers, swaps camera music for Escenario3, and enables TMiku and the four WPlane
		// colliders.
		if (swp2 == 1) 
		{
			whaleson2.GetComponent<SkinnedMeshRenderer>().enabled = true;
			Destroy (GameObject.Find ("WhaleSonTrig"));
			Destroy (GameObject.Find ("WhaleSonTrig3"));
			Destroy(GameObject.Find ("WhaleSonTrig2"));
			Destroy (GameObject.Find ("WhaleSonTrig"));
			Destroy(GameObject.Find ("Killer_whale4"));
			Destroy(GameObject.Find ("Killer_whale"));
			Destroy(GameObject.Find ("WhaleSonTrig4"));
			Destroy(GameObject.Find ("NoPasa2"));
			Destroy(GameObject.Find ("Fish"));
			Destroy(GameObject.Find ("Rocas"));
			GameObject.Find("MainCamera").gameObject.GetComponent<AudioSource>().Stop();
			GameObject.Find("TMiku").gameObject.GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("Escenario3").gameObject.GetComponent<AudioSource>().Play();
			GameObject.Find ("WPlane (1)").gameObject.GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("WPlane (2)").gameObject.GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("WPlane (3)").gameObject.GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("WPlane (4)").gameObject.GetComponent<BoxCollider> ().enabled = true;
			Destroy(GameObject.Find ("Killer_whale1"));
		}
	}
	void Update () 
	{
		// Setting swwf to 2 at the top keeps this condition true, so the descent branch keeps
		// running.
		if (whaleson.GetComponent<Lvl06WhaleFree> ().swwf >= 1.0f)
		{
			if (swp == false) {
				transform.Translate (Time.deltaTime * 0, 0.07f, 0);
				// Stopping camfear inside makes this block run once per rise instead of every
				// frame above -14.
				if (transform.position.y >= -14f && camfear.isPlaying == true) 
				{
					free.Play ();
					camfear.Stop ();
					GameObject.Find("Subtitulos").GetComponent<Text>().text = "Music: Named After You © Producer ryuryu";
					GameObject.Find ("Killer_whale4").GetComponent<Lvl06MoveWhale02>().enabled = true;
					whalefather.GetComponent<SkinnedMeshRenderer> ().enabled = true;
					if (GameObject.Find ("Killer_whale1").GetComponent<AudioSource> ().isPlaying == false) 
					{
						GameObject.Find("Killer_whale1").GetComponent<AudioSource>().Play();
					}
					// Clears the credit after five seconds.
					StartCoroutine(BorrarSubs());
				}
				if (transform.position.y >= 23f) 
				{
					whaleson.GetComponent<Lvl06WhaleFree> ().swwf = 2f;
					swp = true;
				}
			} else {
				if (transform.position.y <= -16.15f) {
					whaleson.GetComponent<Lvl06WhaleFree> ().swwf = 0f;
					swp = false;
				} else {
					transform.Translate (Time.deltaTime * 0, -0.05f, 0);
				}
			}
		} 
	}

}

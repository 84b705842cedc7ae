using UnityEngine;
using System.Collections;
using UnitySampleAssets.Characters.ThirdPerson;

public class Lvl04TrigBearBig : MonoBehaviour {

	public GameObject bear;
	public Animation animbear;
	public Animator anim;
	public AudioSource ready;

	/// <summary>
	/// Roar sequence: the heroine's Kowai flag stays true for 4 seconds, then the bear drops to
	/// four legs.
	/// </summary>
	IEnumerator MikuFear()
	{
		
		animbear.CrossFade ("2LegsRoar");
		anim.SetBool ("Kowai", true);
		ready.Play ();

		// The check stops a second entry from restarting a roar that is still playing.
		if(bear.GetComponent<AudioSource>().isPlaying == false)
		{
		bear.GetComponent<AudioSource>().Play();
		}

		yield return new WaitForSeconds(4);
		animbear.CrossFade ("2LegsTo4Legs");
		anim.SetBool ("Kowai", false);
		
	}
	
	void OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.tag == "Player") 
		{		
			// Each entry restarts the roar sequence (the sound only if it has ended), so Kowai stays on
			// for 4 seconds after the last entry.
			StopAllCoroutines();
			StartCoroutine(MikuFear());			
		}
		
	}
	
	void OnTriggerExit (Collider other) 
	{
		
		if (other.gameObject.tag == "Player") 
		{
			animbear.CrossFade ("idle4Legs");
		}
	
	}
	

}

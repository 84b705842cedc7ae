/*
 * On player entry, sets the Saludar flag for four seconds and plays this object's audio.
 */
using UnityEngine;
using System.Collections;

public class Lvl06MikuHolaWhale : MonoBehaviour {
	public Animator anim;

	IEnumerator MyMethod() 
	{
		anim.SetBool("Saludar", true); 
		yield return new WaitForSeconds(4);
		anim.SetBool("Saludar", false);
	}
	void OnTriggerEnter(Collider other) 
	{
		if(other.gameObject.tag == "Player" )
		{
			// The check keeps repeated entries from restarting a clip that is still playing.
			if (GetComponent<AudioSource>().isPlaying == false)
			{
				GetComponent<AudioSource>().Play();
			}
			StartCoroutine(MyMethod());
		}
	}
}

/*
 * On each player entry, sets the Kowai animator flag and plays a sound, clearing the flag four
 * seconds later.
 */
using UnityEngine;
using System.Collections;

public class Lvl06MikuFear : MonoBehaviour {
	public Animator anim;
	public AudioSource ready;

	IEnumerator MyMethod() 
	{
		anim.SetBool("Kowai", true); 
		ready.Play();
		yield return new WaitForSeconds(4);
		anim.SetBool("Kowai", false);
	}
	void OnTriggerEnter(Collider other) { if(other.gameObject.tag == "Player" ) {  StartCoroutine(MyMethod());} }
}

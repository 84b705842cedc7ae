/*
 * On player entry, plays GoSquid for four seconds, then sets swp on Squid's Lvl06MoveSquid, which
 * starts its slide.
 */
using UnityEngine;
using System.Collections;

public class Lvl06SwithSquid : MonoBehaviour {
	public Animator anim;
	
	IEnumerator MyMethod() 
	{
		anim.SetBool("GoSquid", true); 
		yield return new WaitForSeconds(4);
		anim.SetBool("GoSquid", false);
		GameObject.Find ("Squid").GetComponent<Lvl06MoveSquid> ().swp = true;
	}
	void OnTriggerEnter(Collider other) { if(other.gameObject.tag == "Player" ) {  StartCoroutine(MyMethod());} }
}

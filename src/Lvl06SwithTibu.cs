/*
 * On player entry, plays GoSquid for four seconds, then sets swp on Tiburon's Lvl06MoveTibu, which
 * starts its slide.
 */
using UnityEngine;
using System.Collections;

public class Lvl06SwithTibu : MonoBehaviour {
	public Animator anim;
	
	IEnumerator MyMethod() 
	{
		anim.SetBool("GoSquid", true); 
		yield return new WaitForSeconds(4);
		anim.SetBool("GoSquid", false);
		GameObject.Find ("Tiburon").GetComponent<Lvl06MoveTibu> ().swp = true;
	}
	void OnTriggerEnter(Collider other) { if(other.gameObject.tag == "Player" ) {  StartCoroutine(MyMethod());} }
}

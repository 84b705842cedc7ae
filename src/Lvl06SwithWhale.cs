/*
 * Starts the whale surfacing. The first player entry after whaleson2's mesh is shown enables the
 * four WPlane colliders and plays a four-second Saludar with audio. It then shows wha and enables
 * Lvl06MoveWhale on Killer_whale2. Lvl06Exit reads exitw and acts only while it is 0, setting it
 * to 1 itself.
 */
using UnityEngine;
using System.Collections;

public class Lvl06SwithWhale : MonoBehaviour {
	public Animator anim;
	public GameObject wha;
	public GameObject whaleson2;
	bool swwhal;
	public float exitw;
	
	IEnumerator MyMethod() 
	{
		GetComponent<AudioSource>().Play();
		anim.SetBool("Saludar", true); 
		yield return new WaitForSeconds(4);
		anim.SetBool("Saludar", false);
		wha.GetComponent<SkinnedMeshRenderer>().enabled = true;
		GameObject.Find("Killer_whale2").GetComponent<Lvl06MoveWhale>().swwh = true;
		GameObject.Find("Killer_whale2").GetComponent<Lvl06MoveWhale>().enabled = true;
	}
	void OnTriggerEnter(Collider other) 
	{
		if(other.gameObject.tag == "Player" && whaleson2.GetComponent<SkinnedMeshRenderer>().enabled == true && swwhal == false)
		{
			swwhal = true;
			GameObject.Find ("WPlane (1)").gameObject.GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("WPlane (2)").gameObject.GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("WPlane (3)").gameObject.GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("WPlane (4)").gameObject.GetComponent<BoxCollider>().enabled = true;
			StartCoroutine(MyMethod());
		} 
	}
}

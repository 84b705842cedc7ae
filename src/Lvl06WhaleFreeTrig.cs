/*
 * An object tagged Hit entering plays this sound if idle and sets swp on Killer_whale1's
 * Lvl06MoveWhaleSon.
 */
using UnityEngine;

public class Lvl06WhaleFreeTrig : MonoBehaviour {
	
	void OnTriggerEnter(Collider other){
			if(other.gameObject.tag == "Hit"){
				if(GetComponent<AudioSource>().isPlaying == false){
					GetComponent<AudioSource>().Play();
				}
				GameObject.Find("Killer_whale1").GetComponent<Lvl06MoveWhaleSon>().swp = true;
			}
		}
		
}

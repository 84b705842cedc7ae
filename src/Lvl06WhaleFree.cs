/*
 * On Player entry, plays its sound if Killer_whale4's Lvl06MoveWhale02 is disabled, and sets swwf
 * to 1 unless it is already 2.
 */
using UnityEngine;

public class Lvl06WhaleFree : MonoBehaviour {
	
	public float swwf = 0f;
	
	void OnTriggerEnter(Collider other){
			if(other.gameObject.tag == "Player"){
				if(!GameObject.Find("Killer_whale4").GetComponent<Lvl06MoveWhale02>().enabled && GetComponent<AudioSource>().isPlaying == false){
					GetComponent<AudioSource>().Play();
				}
				if(swwf != 2f){
					swwf = 1f;
				}
			}
		}
		
}

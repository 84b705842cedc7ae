/*
 * While swwlk is set, any nonzero Horizontal or Vertical input keeps this object's particles and
 * step sound playing. Zero input stops the particles, but the current sound clip is left to
 * finish.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using UnitySampleAssets.CrossPlatformInput.PlatformSpecific;

public class Lvl02MikuWaves : MonoBehaviour {

	public GameObject	Ghost;
	public bool			swwlk;


	// Use this for initialization
	void Start () {
		GetComponent<ParticleSystem>().Stop();
	}
	
	// Update is called once per frame
	void Update () {
		if(swwlk){
			if(CrossPlatformInputManager.GetAxis ("Horizontal") != 0 || CrossPlatformInputManager.GetAxis ("Vertical") != 0){

				if(!GetComponent<ParticleSystem>().isPlaying){
					GetComponent<ParticleSystem>().Play();
				}
				if(!GetComponent<AudioSource> ().isPlaying){
					GetComponent<AudioSource> ().Play();
				}
	
			}else{
				GetComponent<ParticleSystem>().Stop();	
			}
		}
	}
}

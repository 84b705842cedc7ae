/*
 * Slows the player's animation to half speed inside this trigger and plays this object's sound.
 * Leaving restores a multiplier of 1 and stops the sound.
 */
using UnityEngine;

public class Lvl08AguaWalk : MonoBehaviour {

	private bool swwlk;

	void Update(){
		// While the player is inside, any nonzero movement axis restarts the sound once it has
		// finished playing.
		if (swwlk) {
			if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis ("Horizontal") != 0f
				|| UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis ("Vertical") != 0f) {
				if (!GetComponent<AudioSource>().isPlaying) {
					GetComponent<AudioSource>().Play ();
				}
			}
		}
	}

	void Start () {
	}


	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			other.GetComponent<UnitySampleAssets.Characters.ThirdPerson.ThirdPersonCharacter>().animSpeedMultiplier=0.5f;
			GetComponent<AudioSource>().Play();
			swwlk = true;
		}
	}

	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Player") {
			other.GetComponent<UnitySampleAssets.Characters.ThirdPerson.ThirdPersonCharacter>().animSpeedMultiplier=1f;
			GetComponent<AudioSource>().Stop();
			swwlk = false;
		}
	}
}

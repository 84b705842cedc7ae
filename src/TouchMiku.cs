/*
 * When a left click or tap raycasts onto the Mikuchan object, this plays the MHeartsPick sound and
 * particles. The Hearts coroutine stops the particles three seconds later and clears swh, which
 * blocks a new touch until then.
 */
using UnityEngine;
using System.Collections;

public class TouchMiku : MonoBehaviour {

	public GameObject Mikuchan;
	public GameObject MHeartsPick;
	bool swh;

	IEnumerator Hearts(){
		yield return new WaitForSeconds(3);
		MHeartsPick.GetComponent<ParticleSystem>().Stop();
		swh = false;
	}

	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0)){
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					RaycastHit hit;
			if (Physics.Raycast(ray, out hit)){
				// The hit is matched by object name, so any collider whose object shares
				// Mikuchan's name counts, and only a component on an object named "TMiku" reacts.
				if(hit.collider!=null && hit.collider.name == Mikuchan.name && this.name == "TMiku" && !MHeartsPick.GetComponent<AudioSource>().isPlaying && swh == false ){
					MHeartsPick.GetComponent<AudioSource>().Play();
					MHeartsPick.GetComponent<ParticleSystem>().Play();
					swh = true;
					StartCoroutine(Hearts());

				}
			}
		}
	}
}

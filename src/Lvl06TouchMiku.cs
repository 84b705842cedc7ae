/*
 * Runs a click-triggered light show on the MikuLamp object. Each click plays the next numbered
 * audio clip and starts eleven delayed steps that pulse the particles and widen, then narrow, the
 * light. swh blocks further clicks until the last step clears it, and finder counts down which
 * clip plays.
 */
using UnityEngine;
using System.Collections;

public class Lvl06TouchMiku : MonoBehaviour {
	
		/// <summary>
		/// Set while a sequence runs; only Change10 or the reset branch in Update clears it.
		/// </summary>
		bool swh = false;
		public Light Luz = null;
		public ParticleSystem Part01 = null, Part02 = null;
		/// <summary>
		/// Counts down from 6, so successive clicks play audio6, audio5, down to audio1.
		/// </summary>
		float finder = 6f;
	
	/// <summary>
	/// Starts all eleven steps at once; each waits its own delay, so they fire at 0.5s and then every
	/// 0.5s from 2s to 6.5s.
	/// </summary>
	void LightRoad () {
		StartCoroutine(Change00());
		StartCoroutine(Change01());
		StartCoroutine(Change02());
		StartCoroutine(Change03());
		StartCoroutine(Change04());
		StartCoroutine(Change05());
		StartCoroutine(Change06());
		StartCoroutine(Change07());
		StartCoroutine(Change08());
		StartCoroutine(Change09());
		StartCoroutine(Change10());
	}
	
	IEnumerator Change00(){
		yield return new WaitForSeconds(0.5f);
		Part02.Play();
		Part01.Play();
	}
	
	IEnumerator Change01(){
		yield return new WaitForSeconds(2f);
		// Five steps add 4 and five subtract 4, so the range peaks 20 above its start at 4s and is
		// back at its start at 6.5s.
		Luz.range += 4f;
		Part02.Play();
		Part01.Play();
	}
	
	IEnumerator Change02(){
		yield return new WaitForSeconds(2.5f);
		Luz.range += 4f;
	}
	
	IEnumerator Change03(){
		yield return new WaitForSeconds(3f);
		Luz.range += 4f;
	}
	
	IEnumerator Change04(){
		yield return new WaitForSeconds(3.5f);
		Luz.range += 4f;
	}
	
	IEnumerator Change05(){
		yield return new WaitForSeconds(4f);
		Luz.range += 4f;
	}
	
	IEnumerator Change06(){
		yield return new WaitForSeconds(4.5f);
		Luz.range -= 4f;
	}
	
	IEnumerator Change07(){
		yield return new WaitForSeconds(5f);
		Luz.range -= 4f;
	}
	
	IEnumerator Change08(){
		yield return new WaitForSeconds(5.5f);
		Luz.range -= 4f;
	}
	
	IEnumerator Change09(){
		yield return new WaitForSeconds(6f);
		Luz.range -= 4f;
	}
	
	IEnumerator Change10(){
		yield return new WaitForSeconds(6.5f);
		Luz.range -= 4f;
		Part01.Stop();
		Part02.Stop();
		swh = false;
	}
	
	// Update is called once per frame
	void Update () {
	if(Input.GetMouseButtonDown(0)){//Fare sabit touch
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);//Ray Modul
				RaycastHit hit;
				if(Physics.Raycast(ray, out hit)){
					// Every instance raycasts on a click, but only the instance on MikuLamp itself
					// reacts.
					if(hit.collider != null && hit.collider.name == "MikuLamp" && this.name == "MikuLamp"){
						if(swh == false && finder > 0 ){
							swh = true;
							if(finder>=1){
								GameObject.Find("audio"+finder).GetComponent<AudioSource>().Play();
								finder--;
							}
							LightRoad();
						}
						else if(finder <= 0){
							finder = 6f;
							swh = false;
						}
					}
				}
			}
	}
}

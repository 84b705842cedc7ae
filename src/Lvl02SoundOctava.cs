/*
 * Runs a nine-key click puzzle. On each left mouse press a ray is cast from the main camera. When
 * the speaker's start flag is set, a hit key is accepted only if it is next in the fixed order
 * Sol, Mi, Re2, Si, Do, La, Fa, Do2, Re. Progress is held as a string of note letters in
 * countnote. An accepted key plays its sound, tints its C-prefixed object and shows its P-prefixed
 * object. Any other non-excluded hit plays that object's sound and calls Reset, which starts over.
 * The ninth key ends the puzzle and hands control back to the level.
 */
using UnityEngine;

public class Lvl02SoundOctava : MonoBehaviour {

	/// <summary>
	/// Each of these holds the AudioSource played for one key: odd1 TKeyDo, odd2 TKeyRe, odd3
	/// TKeyMi, odd4 TKeyFa, odd5 TKeySol, odd6 TKeyLa, odd7 TKeySi, odd8 TKeyDo2, odd9 TKeyRe2.
	/// </summary>
	public GameObject odd1;
	public GameObject odd2;
	public GameObject odd3;
	public GameObject odd4;
	public GameObject odd5;
	public GameObject odd6;
	public GameObject odd7;
	public GameObject odd8;
	public GameObject odd9;
    
	/// <summary>
	/// Each accepted key appends one letter, so the value runs "", "G", "GE", "GED" and so on up to
	/// "GEDBCAFCD" after the ninth key. Every branch in Update compares against an exact string, so
	/// a key counts only when the whole string equals its required prefix.
	/// </summary>
	public string countnote = "";
	
	/// <summary>
	/// Undoes everything the accepted clicks turned on. The nine C-prefixed objects are set to
	/// white with zero alpha, and the nine P-prefixed objects are hidden and lose their colliders.
	/// </summary>
	private void Reset(){
		GameObject.Find("CTKeyDo").GetComponent<Renderer> ().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeyRe").GetComponent<Renderer> ().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeyMi").GetComponent<Renderer> ().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeyFa").GetComponent<Renderer> ().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeySol").GetComponent<Renderer> ().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeyLa").GetComponent<Renderer> ().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeySi").GetComponent<Renderer> ().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeyDo2").GetComponent<Renderer> ().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeyRe2").GetComponent<Renderer> ().material.color = new Color32(255, 255, 255, 0);
		
		GameObject.Find("PTKeyDo").GetComponent<Renderer> ().enabled = false;
		GameObject.Find("PTKeyDo").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find("PTKeyRe").GetComponent<Renderer> ().enabled = false;
		GameObject.Find("PTKeyRe").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find("PTKeyMi").GetComponent<Renderer> ().enabled = false;
		GameObject.Find("PTKeyMi").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find("PTKeyFa").GetComponent<Renderer> ().enabled = false;
		GameObject.Find("PTKeyFa").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find("PTKeySol").GetComponent<Renderer> ().enabled = false;
		GameObject.Find("PTKeySol").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find("PTKeyLa").GetComponent<Renderer> ().enabled = false;
		GameObject.Find("PTKeyLa").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find("PTKeySi").GetComponent<Renderer> ().enabled = false;
		GameObject.Find("PTKeySi").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find("PTKeyDo2").GetComponent<Renderer> ().enabled = false;
		GameObject.Find("PTKeyDo2").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find("PTKeyRe2").GetComponent<Renderer> ().enabled = false;
		GameObject.Find("PTKeyRe2").GetComponent<BoxCollider> ().enabled = false;

		// The speaker clip is restarted only when it is not already playing, so repeated mistakes
		// do not cut it off mid-play.
		if (!GameObject.Find("NSpeakeOdds").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find("NSpeakeOdds").GetComponent<AudioSource>().Play();
		}

		// Clearing the string means the next click must be TKeySol again.
		countnote = "";
	}
	
	/// <summary>
	/// Runs every frame but acts only on the frame the left button goes down, and only when the ray
	/// under the cursor hits a collider.
	/// </summary>
	private void Update() {
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit)) { 

				if (hit.collider != null) { 
					// Clicks are ignored until the start flag on the TNSpeakeOdds speaker is true.
					if(GameObject.Find("TNSpeakeOdds").GetComponent<Lvl02TSpeaker>().swstart){
						// The C and P objects are found by prefixing the hit collider's name, so
						// TKeyDo maps to CTKeyDo and PTKeyDo. Branch order does not matter,
						// because each key name is paired with one prefix only.
						if(hit.collider.name == "TKeyDo" && countnote == "GEDB"){
							odd1.GetComponent<AudioSource>().Play();
							GameObject.Find("C"+hit.collider.name).GetComponent<Renderer>().material.color = new Color32(230, 255, 70, 0);
							GameObject.Find("P"+hit.collider.name).GetComponent<Renderer>().enabled = true;
							GameObject.Find("P"+hit.collider.name).GetComponent<BoxCollider>().enabled = true;
							countnote = "GEDBC";
						}
						else if(hit.collider.name == "TKeyRe" && countnote == "GEDBCAFC"){
							odd2.GetComponent<AudioSource>().Play();
							GameObject.Find("PisoTie").GetComponent<AudioSource>().Play();
							GameObject.Find("C"+hit.collider.name).GetComponent<Renderer>().material.color = new Color32(180, 153, 0, 0);
							GameObject.Find("P"+hit.collider.name).GetComponent<Renderer>().enabled = true;
							GameObject.Find("P"+hit.collider.name).GetComponent<BoxCollider>().enabled = true;
							GameObject.Find("KeyTriggers").GetComponent<Lvl02SoundOctava> ().enabled = false;
							GameObject.Find("MobileSingleStickControlRig").GetComponent<Canvas>().enabled = true;
							GameObject.Find("DualTouchMobileControls2").GetComponent<Canvas>().enabled = false;
							GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled = true;
							GameObject.Find("TNSpeakeOdds").GetComponent<Lvl02TSpeaker>().camodds2.enabled = false;
							GameObject.Find("TNSpeakeOdds").GetComponent<Lvl02TSpeaker>().camodds1.enabled = true;
							GameObject.Find("BoxLines2").GetComponent<BoxCollider>().enabled = true;
							GameObject.Find ("RingsEfect04").GetComponent<ParticleSystem> ().Stop ();
							// No key branch expects this string, so no further key can be accepted
							// after it.
							countnote = "GEDBCAFCD";
							GameObject.Find("Pared02Odds").GetComponent<BoxCollider>().enabled = true;
							GameObject.Find("PlaneStair01").GetComponent<BoxCollider>().enabled = true;
							GameObject.Find("PlaneStair02").GetComponent<BoxCollider>().enabled = true;
							GameObject.Find("TNSpeakeOdds").GetComponent<BoxCollider>().enabled = false;
							Destroy(GameObject.Find("Pared02Odds2"));
						}
						else if(hit.collider.name == "TKeyMi" && countnote == "G"){
							odd3.GetComponent<AudioSource>().Play();
							GameObject.Find("C"+hit.collider.name).GetComponent<Renderer>().material.color = new Color32(180, 0, 117, 0);
							GameObject.Find("P"+hit.collider.name).GetComponent<Renderer>().enabled = true;
							GameObject.Find("P"+hit.collider.name).GetComponent<BoxCollider>().enabled = true;
							countnote = "GE";
						}
						else if(hit.collider.name == "TKeyFa" && countnote == "GEDBCA"){
							odd4.GetComponent<AudioSource>().Play();
							GameObject.Find("C"+hit.collider.name).GetComponent<Renderer>().material.color = new Color32(0, 255, 255, 0);
							GameObject.Find("P"+hit.collider.name).GetComponent<Renderer>().enabled = true;
							GameObject.Find("P"+hit.collider.name).GetComponent<BoxCollider>().enabled = true;
							countnote = "GEDBCAF";
						}
						else if(hit.collider.name == "TKeySol" && countnote == ""){
							odd5.GetComponent<AudioSource>().Play();
							GameObject.Find("C"+hit.collider.name).GetComponent<Renderer>().material.color = new Color32(0, 255, 70, 0);
							GameObject.Find("P"+hit.collider.name).GetComponent<Renderer>().enabled = true;
							GameObject.Find("P"+hit.collider.name).GetComponent<BoxCollider>().enabled = true;
							countnote = "G";
						}
						else if(hit.collider.name == "TKeyLa" && countnote == "GEDBC"){
							odd6.GetComponent<AudioSource>().Play();
							GameObject.Find("C"+hit.collider.name).GetComponent<Renderer>().material.color = new Color32(18, 0, 113, 0);
							GameObject.Find("P"+hit.collider.name).GetComponent<Renderer>().enabled = true;
							GameObject.Find("P"+hit.collider.name).GetComponent<BoxCollider>().enabled = true;
							countnote = "GEDBCA";
						}
						else if(hit.collider.name == "TKeySi" && countnote == "GED"){
							odd7.GetComponent<AudioSource>().Play();
							GameObject.Find("C"+hit.collider.name).GetComponent<Renderer>().material.color = new Color32(255, 0, 0, 0);
							GameObject.Find("P"+hit.collider.name).GetComponent<Renderer>().enabled = true;
							GameObject.Find("P"+hit.collider.name).GetComponent<BoxCollider>().enabled = true;
							countnote = "GEDB";
						}
						else if(hit.collider.name == "TKeyDo2" && countnote == "GEDBCAF"){
							odd8.GetComponent<AudioSource>().Play();
							GameObject.Find("C"+hit.collider.name).GetComponent<Renderer>().material.color = new Color32(67, 49, 123, 0);
							GameObject.Find("P"+hit.collider.name).GetComponent<Renderer>().enabled = true;
							GameObject.Find("P"+hit.collider.name).GetComponent<BoxCollider>().enabled = true;
							countnote = "GEDBCAFC";
						}
						else if(hit.collider.name == "TKeyRe2" && countnote == "GE"){
							odd9.GetComponent<AudioSource>().Play();
							GameObject.Find("C"+hit.collider.name).GetComponent<Renderer>().material.color = new Color32(0, 255, 255, 0);
							GameObject.Find("P"+hit.collider.name).GetComponent<Renderer>().enabled = true;
							GameObject.Find("P"+hit.collider.name).GetComponent<BoxCollider>().enabled = true;
							countnote = "GED";
						}
						else if((hit.collider.name != "miku") && (hit.collider.name != "BoxLines2") && (hit.collider.name != "TMiku") && (hit.collider.name != "OddBox01") && (
							hit.collider.name != "OddBox02") && (hit.collider.name != "OddBox03") && (hit.collider.name != "OddBox04") && (hit.collider.name != "OddBox05") && (hit.collider.name != "OddBox06") && (hit.collider.name != "OddBox07") && 
							(hit.collider.name != "OddBox08") && (hit.collider.name != "OddBox09")&& (hit.collider.name != "Pared02t") && (hit.collider.name != "TAchiv") && (hit.collider.name != "TNSpeakeOdds")&& 
							(hit.collider.name != "CylinderStart")&& (hit.collider.name != "PisoTie")){
							
							// Reaching here means the hit matched no key branch and is not one of
							// the excluded scene objects, so it counts as a mistake. A correct key
							// clicked out of order also lands here, for example TKeySol while
							// countnote is "GE". The object found by the hit name plays its sound,
							// then Reset clears all progress.
							GameObject.Find(hit.collider.name).GetComponent<AudioSource>().Play();
							Reset();
						}
					}
				}
			}
		}
	}
}

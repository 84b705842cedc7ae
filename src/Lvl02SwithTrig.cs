/*
 * Checks a three-object placement puzzle when the player steps onto this trigger. Earth, Moon and
 * Spica must each lie inside their own box of positions for the puzzle to count as solved. Start
 * reads the saved float Lvl02Puzzle03 and restores the solved layout directly when it reads 1.
 * Entering stops the footstep particles and, while the puzzle is unsolved, runs CheckSongs.
 * Leaving restarts the footsteps and, while unsolved, switches the images and materials back off.
 * All of these share varpuzzle, and once it is 1 only the footstep switching remains.
 */
using UnityEngine;

public class Lvl02SwithTrig : MonoBehaviour {

	/// <summary>
	/// Results of the latest CheckSongs test for each object. They are recomputed on every check,
	/// so only the current positions matter.
	/// </summary>
	private bool swearth;
	private bool swmoon;
	private bool swspica;

	/// <summary>
	/// Cached in Start with GameObject.Find, so the three objects must exist in the scene when
	/// Start runs. CheckSongs reads their positions through these references.
	/// </summary>
	private GameObject SEarth;
	private GameObject SMoon;
	private GameObject SSpica;

	/// <summary>
	/// 0 means unsolved, 1 means solved; once 1, entering and leaving the plate only switches the
	/// footstep ripples.
	/// </summary>
	private float varpuzzle;

	/// <summary>
	/// Materials lit cyan as feedback: mat2 whenever a check runs on an unsolved puzzle, and mat1
	/// only once it is solved. Start blacks out both first.
	/// </summary>
	public Material mat1;
	public Material mat2;
	public float swari;
	
	void Start () {

		swearth = false;
		swmoon = false;
		swspica = false;

		mat1.color = new Color(0, 0, 0);
		mat2.color = new Color(0, 0, 0);

		SEarth = GameObject.Find("Earth");
		SMoon = GameObject.Find("Moon");
		SSpica = GameObject.Find("Spica");

		// The eight AroT rings stay hidden until the puzzle is solved, either in the branch below
		// from the saved value or later in CheckSongs.
		GameObject.Find("AroT01").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find("AroT02").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find("AroT03").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find("AroT04").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find("AroT05").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find("AroT06").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find("AroT07").GetComponent<MeshRenderer> ().enabled = false;
		GameObject.Find("AroT08").GetComponent<MeshRenderer> ().enabled = false;

		// No saved value reads 0, and a failed load is caught as 0; both mean unsolved.
		try{
			varpuzzle = Load.LoadFloat("Lvl02Puzzle03");
		}
		catch{
			varpuzzle = 0;
		}
		
		// A saved 1 skips the puzzle. The images, materials and rings are shown as solved, and the
		// three objects are placed inside their target boxes.
		if(varpuzzle == 1){
			// Color components are in the 0..1 range, so 213 and 255 both clamp to full intensity;
			// the visible result is full cyan, not a mid blue.
			mat1.color = new Color(0, 213, 255);
			mat2.color = new Color(0, 213, 255);
			GameObject.Find("CImgP01off").GetComponent<MeshRenderer> ().enabled = false;
			GameObject.Find("CImgP02off").GetComponent<MeshRenderer> ().enabled = false;
			GameObject.Find("CImgP03off").GetComponent<MeshRenderer> ().enabled = false;
			GameObject.Find("CImgP01").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find("CImgP02").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find("CImgP03").GetComponent<MeshRenderer> ().enabled = true;
			// Each position lies in its CheckSongs box. For example, Earth's x 0.9 is within
			// -0.8..1, its y -0.5 within -0.8..-0.4 and its z 42.3 within 40..44.
			SEarth.transform.position = new Vector3 (0.9f,  -0.5f, 42.3f);
			SMoon.transform.position = new Vector3 (-11.2f,  -0.5f, 42.3f);
			SSpica.transform.position = new Vector3 (12.5f,  -0.5f, 42.3f);
			// Only each door's x is set; its y and z are read back from its current position and
			// kept.
			GameObject.Find("Lvl02Door01").transform.position = new Vector3 (-2.150727f,  GameObject.Find("Lvl02Door01").transform.position.y, GameObject.Find("Lvl02Door01").transform.position.z);
			GameObject.Find("Lvl02Door02").transform.position = new Vector3 (0.1792755f, GameObject.Find("Lvl02Door02").transform.position.y, GameObject.Find("Lvl02Door02").transform.position.z);

			GameObject.Find("AroT01").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find("AroT02").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find("AroT03").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find("AroT04").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find("AroT05").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find("AroT06").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find("AroT07").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find("AroT08").GetComponent<MeshRenderer> ().enabled = true;
		}
	}

	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player"){
			// Footstep waves stop and existing particles are cleared while the player stands on
			// the plate, whatever the puzzle state.
			GameObject.Find("Steps").GetComponent<Lvl02MikuWaves>().swwlk = false;
			GameObject.Find ("Steps").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("Steps").GetComponent<ParticleSystem> ().Clear ();
			if(varpuzzle == 0){
				CheckSongs();
			}
		}
	}

	void OnTriggerExit(Collider other) {
		if(other.gameObject.tag == "Player"){
			GameObject.Find("Steps").GetComponent<Lvl02MikuWaves>().swwlk = true;
			if(varpuzzle == 0){
				// Leaving while unsolved undoes the CheckSongs feedback: the off images return,
				// the on images hide and both materials go black.
				GameObject.Find("CImgP01off").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find("CImgP02off").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find("CImgP03off").GetComponent<MeshRenderer> ().enabled = true;
				
				GameObject.Find("CImgP01").GetComponent<MeshRenderer> ().enabled = false;
				GameObject.Find("CImgP02").GetComponent<MeshRenderer> ().enabled = false;
				GameObject.Find("CImgP03").GetComponent<MeshRenderer> ().enabled = false;
				
				mat1.color = new Color(0, 0, 0);
				mat2.color = new Color(0, 0, 0);
			}
		}
	}
	/// <summary>
	/// Tests each object against inclusive bounds. All three share y -0.8..-0.4 and z 40..44, while
	/// x must be -0.8..1 for Earth, -13..-9 for Moon and 11..13 for Spica. Any failed comparison
	/// sets that object's flag to false.
	/// </summary>
	void CheckSongs(){
		
		if(varpuzzle == 0){
			// mat2 lights on every attempt, so stepping on the plate gives feedback even when the
			// answer is wrong.
			mat2.color = new Color(0, 213, 255);
			
			if(SEarth.transform.position.x >= -0.8){
				if(SEarth.transform.position.x <= 1){
					if(SEarth.transform.position.y >= -0.8){
						if(SEarth.transform.position.y <= -0.4){
							if(SEarth.transform.position.z >= 40){
								if(SEarth.transform.position.z <= 44){
									swearth = true;
								}
								else{
									swearth = false;
								}
							}
							else{
								swearth = false;
							}
						}
						else{
							swearth = false;
						}
					}
					else{
						swearth = false;
					}
				}
				else{
					swearth = false;
				}
			}
			else{
				swearth = false;
			}
			
			if(SMoon.transform.position.x >= -13){
				if(SMoon.transform.position.x <= -9){
					if(SMoon.transform.position.y >= -0.8){
						if(SMoon.transform.position.y <= -0.4){
							if(SMoon.transform.position.z >= 40){
								if(SMoon.transform.position.z <= 44){
									swmoon = true;
								}
								else{
									swmoon = false;
								}
							}
							else{
								swmoon = false;
							}
						}
						else{
							swmoon = false;
						}
					}
					else{
						swmoon = false;
					}
				}
				else{
					swmoon = false;
				}
			}
			else{
				swmoon = false;
			}
			
			if(SSpica.transform.position.x >= 11){
				if(SSpica.transform.position.x <= 13){
					if(SSpica.transform.position.y >= -0.8){
						if(SSpica.transform.position.y <= -0.4){
							if(SSpica.transform.position.z >= 40){
								if(SSpica.transform.position.z <= 44){
									swspica = true;
								}
								else{
									swspica = false;
								}
							}
							else{
								swspica = false;
							}
						}
						else{
							swspica = false;
						}
					}
					else{
						swspica = false;
					}
				}
				else{
					swspica = false;
				}
			}
			else{
				swspica = false;
			}
			
			// With all three in place, the puzzle is marked solved in memory. This lights mat1 and
			// the images, plays the success sound, removes CubePart04 and shows the rings. Later
			// entries skip CheckSongs because varpuzzle is no longer 0.
			if(swearth && swmoon && swspica && varpuzzle == 0){
				mat1.color = new Color(0, 213, 255);
				GameObject.Find("CImgP01off").GetComponent<MeshRenderer> ().enabled = false;
				GameObject.Find("CImgP02off").GetComponent<MeshRenderer> ().enabled = false;
				GameObject.Find("CImgP03off").GetComponent<MeshRenderer> ().enabled = false;
				GameObject.Find("CImgP01").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find("CImgP02").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find("CImgP03").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find("LinesPuzzleLvl02").GetComponent<AudioSource>().Play();
				varpuzzle = 1;
				Destroy (GameObject.Find("CubePart04"));
				
				GameObject.Find("AroT01").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find("AroT02").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find("AroT03").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find("AroT04").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find("AroT05").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find("AroT06").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find("AroT07").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find("AroT08").GetComponent<MeshRenderer> ().enabled = true;
			}
			else if(varpuzzle == 0){
				// Any misplaced object makes this object's own AudioSource play as the failure
				// cue.
				GetComponent<AudioSource>().Play();
			}
		}
	}
}

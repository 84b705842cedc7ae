/*
 * Drives a letter puzzle where four trigger objects, each carrying this script, must be entered in
 * the order M, I, K, U. Progress lives in the nomb string of the ControlTrigers component on the
 * Trigers object, so every instance sees the same state. this.name decides which letter a trigger
 * stands for. Each correct step lights its letter, particles and lamp. A wrong K or U step, or
 * stepping on the floor trigger mid-sequence, calls Reset. Completing U saves ach3 and sets swp on
 * that instance, whose Update then slides the doors open.
 */
using UnityEngine; //requires this namespace for all unityscript code
using System.Collections; //required for c# to use IEnumerator
using UnityEngine.UI;

public class PuzzleLetras : MonoBehaviour {

	/// <summary>
	/// Always holds the TrigerM AudioSource, whatever trigger this is.
	/// </summary>
	private AudioSource audio1;

	/// <summary>
	/// Set only by the TrigerU instance on completion, so only its Update moves the doors.
	/// </summary>
	private bool swp;
	private int d1;
	private float swp2;
	public Texture ach3Tex;

	private GameObject Door01;
	private GameObject Door02;

	public GameObject LightM;
	public GameObject LightI;
	public GameObject LightK;
	public GameObject LightU;

	void Start(){
	
		Door01 = GameObject.Find ("Door01");
		Door02 = GameObject.Find ("Door02");


	}

	IEnumerator BorrarTxt()
	{
		
		yield return new WaitForSeconds (3);

		GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;

	}

	/// <summary>
	/// Returns the puzzle to its empty state: black letters, stopped particles and lights off. It
	/// clears nomb so only TrigerM can start a new sequence, and also plays the Trigers sound.
	/// </summary>
	void Reset(){

		GameObject.Find ("TLetra01").GetComponent<Renderer> ().material.color = new Color (0, 0, 0);
		GameObject.Find ("TLetra02").GetComponent<Renderer> ().material.color = new Color (0, 0, 0);
		GameObject.Find ("TLetra03").GetComponent<Renderer> ().material.color = new Color (0, 0, 0);
		GameObject.Find ("TLetra04").GetComponent<Renderer> ().material.color = new Color (0, 0, 0);

		GameObject.Find ("PLetraM").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("PLetraI").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("PLetraK").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("PLetraU").GetComponent<ParticleSystem> ().Stop ();

		GameObject.Find ("Trigers").GetComponent<AudioSource> ().Play ();
		
		GameObject.Find ("Trigers").GetComponent<ControlTrigers> ().nomb = "";

		LightM.GetComponent<Light> ().enabled = false;
		LightI.GetComponent<Light> ().enabled = false;
		LightK.GetComponent<Light> ().enabled = false;
		LightU.GetComponent<Light> ().enabled = false;
		
	}

	// Update is called once per frame
	void Update () {
	
		if (swp == true) {
		
			
			// d1 stays 0, and the door sound replays each frame, until a frame in which Door01 is
			// at or left of x -2.5 and moves.
			if(d1 == 0){
		
			Door01.GetComponent<AudioSource> ().Play();

			}


		// Door01 moves +x and Door02 moves -x at 0.3 units per second until each passes its limit
		// (x -2.5 and x 11); swp is never cleared, so the doors keep being checked every frame.
		if (Door01.transform.position.x <= -2.5) {
				Door01.transform.Translate(Time.deltaTime * 0.3f, 0,0,Space.World);
		
			d1 = 1;
		}

		if (Door02.transform.position.x >= 11f) {

			Door02.transform.Translate(Time.deltaTime * -0.3f, 0,0,Space.World);

		}

		}


	}

	void OnTriggerEnter(Collider other) {


		if (other.gameObject.tag == "Player")
		{
			// Touches count only while the saved PosiCheck is at most 1.
			swp2 = Load.LoadFloat("PosiCheck");
			
			
			if (swp2 <= 1)
			{

				audio1 = GameObject.Find ("TrigerM").GetComponent<AudioSource> ();
					
				if (this.name == "TrigerM") {

					// M starts a sequence only from the empty state; touching it mid-sequence does
					// nothing.
					if (GameObject.Find ("Trigers").GetComponent<ControlTrigers> ().nomb == string.Empty) {
						GameObject.Find ("TLetra01").GetComponent<Renderer> ().material.color = new Color32 (0, 171, 255, 255);
						GameObject.Find ("PLetraM").GetComponent<ParticleSystem> ().Play ();
						
						audio1.Play ();

						GameObject.Find ("Trigers").GetComponent<ControlTrigers> ().nomb = "M";

						LightM.GetComponent<Light> ().enabled = true;
					}
						

				} else if (this.name == "TrigerI") {

					if (GameObject.Find ("Trigers").GetComponent<ControlTrigers> ().nomb == "M") {
						GameObject.Find ("TLetra02").GetComponent<Renderer> ().material.color = new Color32 (0, 171, 255, 255);
						GameObject.Find ("PLetraI").GetComponent<ParticleSystem> ().Play ();
						
						audio1.Play ();

						GameObject.Find ("Trigers").GetComponent<ControlTrigers> ().nomb = "MI";

						LightI.GetComponent<Light> ().enabled = true;
					}
						
					
					
				} else if (this.name == "TrigerK") {

					if (GameObject.Find ("Trigers").GetComponent<ControlTrigers> ().nomb == "MI") {
						GameObject.Find ("TLetra03").GetComponent<Renderer> ().material.color = new Color32 (0, 171, 255, 255);
						GameObject.Find ("PLetraK").GetComponent<ParticleSystem> ().Play ();
						
						audio1.Play ();

						GameObject.Find ("Trigers").GetComponent<ControlTrigers> ().nomb = "MIK";

						LightK.GetComponent<Light> ().enabled = true;
					
					} else if ( GameObject.Find ("Trigers").GetComponent<ControlTrigers> ().nomb == "M"){

						// K touched right after M skips I, so the sequence is cleared; K from any
						// other state is ignored.
						Reset();

					}
						
					
					
				} else if (this.name == "TrigerU") {

					if (GameObject.Find ("Trigers").GetComponent<ControlTrigers> ().nomb == "MIK") {
						GameObject.Find ("TLetra04").GetComponent<Renderer> ().material.color = new Color32 (0, 171, 255, 255);
						GameObject.Find ("PLetraU").GetComponent<ParticleSystem> ().Play ();
						
						audio1.Play ();
						
						// Plays the TrigerI sound in addition to TrigerM's as the completion cue.
						GameObject.Find ("TrigerI").GetComponent<AudioSource>().Play();
						
						GameObject.Find ("Subtitulos").GetComponent<Text> ().text = "Perfect!! Keep it up";
				
						swp = true;

						GameObject.Find ("Trigers").GetComponent<ControlTrigers> ().nomb = "MIKU";

						LightU.GetComponent<Light> ().enabled = true;

						Save.SaveFloat("ach3",1f);
						
						WindowsManager.AddWindow(ach3Tex,400f,7f);

						StartCoroutine(BorrarTxt());

						


					} else if (GameObject.Find ("Trigers").GetComponent<ControlTrigers> ().nomb == "M" || GameObject.Find ("Trigers").GetComponent<ControlTrigers> ().nomb == "MI") {
					
						// U touched after M or MI is out of order and resets; U with nomb empty or
						// MIKU is ignored.
						Reset();
					
					
					}
						
					
					
				} else if (this.name == "TrigerPiso") {

					// The floor trigger clears any partial sequence but leaves a finished MIKU
					// untouched.
					if (GameObject.Find ("Trigers").GetComponent<ControlTrigers> ().nomb != string.Empty && GameObject.Find ("Trigers").GetComponent<ControlTrigers> ().nomb != "MIKU") {

						Reset();

						}
					
					
					
				}

			}
			
			
		}	

	}

}

/*
 * Plays the scene's music and changes its lighting when the player walks into trigger volumes. The
 * same script sits on several objects, and each object's name picks what it does. All instances
 * share one flag, the swdir field on the object named Si40mp: false means the change is armed,
 * true means it has already run. Entering FHideT re-arms it, and any collider leaving FHideT
 * disarms it.
 */
using UnityEngine;

public class Load40mp : MonoBehaviour {
	AudioSource audio1;
	AudioSource audio2;
	Animator animlook;
	/// <summary>
	/// Every read and write goes through the Si40mp instance, even from other instances.
	/// </summary>
	public bool swdir;
	int sum;
	void Start(){
		sum = 0;
		animlook = GameObject.Find ("miku").GetComponent <Animator>();

		audio2 = GameObject.Find ("No40mp").GetComponent<AudioSource> ();
		audio1 = GameObject.Find ("Escenario3").GetComponent<AudioSource> ();
		// Each instance clears the shared flag at start, so the change is armed once the scene
		// loads.
		GameObject.Find ("Si40mp").GetComponent<Load40mp>().swdir = false;
	}
	void OnTriggerExit(Collider other)
	{

		// Fires for any collider leaving, not just the player.
		if (name == "FHideT") {
			GameObject.Find ("Si40mp").GetComponent<Load40mp> ().swdir = true;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			if(name == "Si40mp")
			{
				// The flag check stops repeated entries from restarting the audio or changing the
				// scene objects again.
				if (GameObject.Find ("Si40mp").GetComponent<Load40mp> ().swdir == false) {
					GameObject.Find("MainCamera").GetComponent<AudioSource>().Stop();
					if(audio1.isPlaying == false) 
						audio1.Play();
					GameObject.Find("Si40mp").GetComponent<Load40mp>().swdir = true;
					
					// Stops the blocks and cubes by disabling their scripts; nothing in this class
					// turns them back on.
					GameObject.Find ("bloque5").GetComponent<rotabloque02>().enabled = false;
					GameObject.Find ("bloque6").GetComponent<rotabloque01>().enabled = false;
					GameObject.Find ("bloque7").GetComponent<rotabloque01>().enabled = false;
					GameObject.Find ("Cubito01").GetComponent<rotacubitos>().enabled = false;
					GameObject.Find ("Cubito02").GetComponent<rotacubitos>().enabled = false;
					GameObject.Find ("Cubito03").GetComponent<rotacubitos>().enabled = false;
					GameObject.Find ("Cubito04").GetComponent<rotacubitos>().enabled = false;
					GameObject.Find ("Cubito05").GetComponent<rotacubitos>().enabled = false;
					

					GameObject.Find ("PLetraM").GetComponent<ParticleSystem>().Stop();
					GameObject.Find ("PLetraI").GetComponent<ParticleSystem>().Stop();
					GameObject.Find ("PLetraK").GetComponent<ParticleSystem>().Stop();
					GameObject.Find ("PLetraU").GetComponent<ParticleSystem>().Stop();
					GameObject.Find ("Roceta").GetComponent<Animation> ().Stop();
					GameObject.Find ("LightBlue01").GetComponent<Light>().enabled = true;
					GameObject.Find ("LightBlue02").GetComponent<Light>().enabled = true;
					GameObject.Find ("LightBlanca01").GetComponent<Light>().enabled = true;
					GameObject.Find ("LightBlanca02").GetComponent<Light>().enabled = true;
				}
			}else
			{
				// Gives the same audio and lights as Si40mp, but the rotators, particles and
				// animation keep running.
				if(name == "Si40mp2")
				{
					if (GameObject.Find ("Si40mp").GetComponent<Load40mp> ().swdir == false) {
						GameObject.Find ("MainCamera").GetComponent<AudioSource>().Stop();
						GameObject.Find("Si40mp").GetComponent<Load40mp>().swdir = true;
						if(audio1.isPlaying == false) 
							audio1.Play();
						GameObject.Find ("LightBlue01").GetComponent<Light>().enabled = true;
						GameObject.Find ("LightBlue02").GetComponent<Light>().enabled = true;
						GameObject.Find ("LightBlanca01").GetComponent<Light>().enabled = true;
						GameObject.Find ("LightBlanca02").GetComponent<Light>().enabled = true;
					}
				}else
				{
					if(name == "FHideT")
					{
						// Clears the shared flag, so a later entry into Si40mp or Si40mp2 fires
						// again.
						GameObject.Find ("miku").GetComponent <Animator>().SetBool("Look",false);
						GameObject.Find ("Si40mp").GetComponent<Load40mp>().swdir = false;
					}
				}
			}
		}
	}

}

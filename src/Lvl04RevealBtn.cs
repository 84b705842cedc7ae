/*
 * Each frame, a new left-button press casts a ray from the main camera through the pointer. If the
 * first collider hit is named Reveal, the code grades the RadarStatus last written to rs. Level 0
 * finishes the puzzle, shows the hidden note and returns control to the character through
 * BackGame2. Levels 1 to 7 only give a hint sound and sometimes a subtitle.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Characters.ThirdPerson;

public class Lvl04RevealBtn : MonoBehaviour {

	/// <summary>
	/// Must hold the Lvl04ScopeTrig whose RadarStatus the Hit triggers update.
	/// </summary>
	public GameObject rs;

	// Update is called once per frame
	void Update () {

		// Returns early on frames without a new press, so the raycast runs only once per click.
		if (!Input.GetMouseButtonDown(0)) return;
		Ray raycast = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit raycastHit;
		if (Physics.Raycast (raycast, out raycastHit)){

		if (raycastHit.collider != null && raycastHit.collider.name == "Reveal"){

				GameObject.Find ("PuzzleRadar").GetComponent<AudioSource>().Play();

				// Level 0 is the only success. Values above 7, such as the 8 that Lvl04ScopeTrig
				// sets on entry before any Hit, match no branch and leave just the PuzzleRadar
				// sound.
				if(rs.GetComponent<Lvl04ScopeTrig>().RadarStatus == 0)
				{

					GameObject.Find ("RNotaParti01").GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find ("Partitura12").GetComponent<SphereCollider>().enabled = true;
					GameObject.Find ("RPartiEfect01").GetComponent<ParticleSystem>().Play();
					GameObject.Find ("RPartiEfect02").GetComponent<ParticleSystem>().Play();
					GameObject.Find ("Pillar01").GetComponent<ParticleSystem>().Play();
					GameObject.Find ("Reveal").GetComponent<AudioSource>().Play();
					// Disabling the Lvl04RevealBtn on Reveal stops its Update calls, so the
					// success branch cannot run twice.
					GameObject.Find ("Reveal").GetComponent<Lvl04RevealBtn>().enabled = false;
					GameObject.Find ("PisoRadar").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find ("ERadar01").GetComponent<ParticleSystem>().Stop();
					GameObject.Find ("ERadar02").GetComponent<ParticleSystem>().Stop();
					GameObject.Find ("Subtitulos2").GetComponent<Text>().text = "I did it";
					GameObject.Find ("Point07").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find ("Point06").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find ("Point05").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find ("Point04").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find ("Point03").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find ("Point02").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find ("Point01").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find ("Point08").GetComponent<MeshRenderer>().enabled = false;
					BackGame2();
				}

				else if (rs.GetComponent<Lvl04ScopeTrig>().RadarStatus == 1)
				{
					// Hint sounds come in pairs: 2 and 3 use CubeT01, 4 and 5 use CubeT04, 6 and 7
					// use CubeT03, and only level 1 uses CubeT02.
					GameObject.Find ("CubeT02").GetComponent<AudioSource>().Play();
					GameObject.Find ("Subtitulos2").GetComponent<Text>().text = "Let's try again";
				}

				else if (rs.GetComponent<Lvl04ScopeTrig>().RadarStatus == 2)
				{
					GameObject.Find ("CubeT01").GetComponent<AudioSource>().Play();
					GameObject.Find ("Subtitulos2").GetComponent<Text>().text = "Not enough";
				}

				else if (rs.GetComponent<Lvl04ScopeTrig>().RadarStatus == 3)
				{
					GameObject.Find ("CubeT01").GetComponent<AudioSource>().Play();
					GameObject.Find ("Subtitulos2").GetComponent<Text>().text = "Not enough";
				}

				else if (rs.GetComponent<Lvl04ScopeTrig>().RadarStatus == 4)
				{
					// Levels 4 to 7 set no subtitle, so any text already showing stays until a Hit
					// entry in Lvl04RadarTrig clears it.
					GameObject.Find ("CubeT04").GetComponent<AudioSource>().Play();
				}

				else if (rs.GetComponent<Lvl04ScopeTrig>().RadarStatus == 5)
				{
					GameObject.Find ("CubeT04").GetComponent<AudioSource>().Play();
				}

				else if (rs.GetComponent<Lvl04ScopeTrig>().RadarStatus == 6)
				{
					GameObject.Find ("CubeT03").GetComponent<AudioSource>().Play();
				}

				else if (rs.GetComponent<Lvl04ScopeTrig>().RadarStatus == 7)
				{
					GameObject.Find ("CubeT03").GetComponent<AudioSource>().Play();
				}





			}
		}

}

	/// <summary>
	/// Undoes the setup from Lvl04ScopeTrig.OnTriggerEnter: it swaps the cameras back, turns the
	/// scope and cube colliders off and gives control back to the character. It also restores
	/// TouchMiku, swaps the canvases and sets Conejo from -1 to 0. The scope trigger and the
	/// character are looked up by the names TrigScope and miku.
	/// </summary>
	void BackGame2()
	{

		GameObject.Find ("TrigScope").GetComponent<Lvl04ScopeTrig>().cam2.enabled = false;
		GameObject.Find ("TrigScope").GetComponent<Lvl04ScopeTrig>().cam1.enabled = true;
		GameObject.Find ("Scope").GetComponent<Lvl04MueveScope>().enabled = false;
		GameObject.Find ("CubeS01").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("CubeS02").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("CubeS03").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("CubeS04").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("miku").GetComponent<ThirdPersonUserControl>().enabled = true;
		GameObject.Find ("miku").GetComponent<ThirdPersonCharacter>().enabled = true;
		GameObject.Find ("TMiku").GetComponent<TouchMiku>().enabled = true;
		GameObject.Find ("DualTouchMobileControls2").GetComponent<Canvas>().enabled = false;
		GameObject.Find ("DualTouchMobileControls").GetComponent<Canvas>().enabled = true;
		GameObject.Find ("Scope").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("Scope").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("Reveal").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find ("Reveal").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find ("Partituras").GetComponent<TexturasSheets>().Conejo = 0;
		GameObject.Find ("Radar").GetComponent<AudioSource>().Stop();
		// Turning off the TrigScope collider keeps the player from re-entering the scope puzzle
		// after it is solved.
		GameObject.Find ("TrigScope").GetComponent<BoxCollider>().enabled = false;
	}

}

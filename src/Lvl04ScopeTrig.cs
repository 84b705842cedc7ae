/*
 * When an object tagged Player enters, the code switches from cam1 to cam2 and turns on the scope,
 * its cube colliders, the Reveal button and the radar effects. It also turns off the character's
 * movement and TouchMiku. Lvl04RevealBtn.BackGame2 reverses these steps on success.
 */
using UnityEngine;
using UnitySampleAssets.Characters.ThirdPerson;

public class Lvl04ScopeTrig : MonoBehaviour {

	public Camera cam1;
	public Camera cam2;
	/// <summary>
	/// Written by Lvl04RadarTrig (0 to 7) and read by Lvl04RevealBtn; the 8 set on entry matches no
	/// grading branch.
	/// </summary>
	public float RadarStatus;

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player"){

			GameObject.Find ("Partituras").GetComponent<TexturasSheets>().Conejo = -1;
			RadarStatus = 8;
			cam1.enabled = false;
			cam2.enabled = true;
			GameObject.Find ("Scope").GetComponent<Lvl04MueveScope>().enabled = true;
			GameObject.Find ("Scope").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("Scope").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("CubeS01").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("CubeS02").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("CubeS03").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("CubeS04").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("TMiku").GetComponent<TouchMiku>().enabled = false;
			// Uses the entering collider's own object, so the Player-tagged object must carry both
			// third-person components.
			other.GetComponent<ThirdPersonUserControl>().enabled = false;
			other.GetComponent<ThirdPersonCharacter>().enabled = false;
			GameObject.Find ("DualTouchMobileControls2").GetComponent<Canvas>().enabled = true;
			GameObject.Find ("DualTouchMobileControls").GetComponent<Canvas>().enabled = false;
		    GameObject.Find ("Reveal").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("Reveal").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find ("Reveal").GetComponent<Lvl04RevealBtn>().enabled = true;
			GameObject.Find ("PisoRadar").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("ERadar01").GetComponent<ParticleSystem>().Play();
			GameObject.Find ("ERadar02").GetComponent<ParticleSystem>().Play();

			}
	}

}

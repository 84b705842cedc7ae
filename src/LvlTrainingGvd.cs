/*
 * Several training-course triggers share this script, and each picks its behaviour from the name
 * of the object it sits on. Most checkpoints use a PTuto marker's MeshRenderer as a progress flag.
 * On the first entry while the marker is off, the TrainingArea sound plays and the player goes to
 * Save.SavePos under "MikuPosT". The marker is then switched on so later entries skip that work.
 * Gvd01 and Gvd06 switch the player's ThirdPersonCharacter between two sets of air and gravity
 * values, and PTigrTut03 ends the course through a greeting coroutine and Carga.
 */
using UnityEngine;
using System.Collections;

using UnitySampleAssets.Characters.ThirdPerson;

public class LvlTrainingGvd : MonoBehaviour 
{

	//----------------------------------------------------------------------

	public AudioSource ready;

	//-------------------

	public Texture MsgTraining01;


	//---------------------------------------------------------------------------------

	void OnTriggerEnter (Collider other) 
	{
		// Only objects tagged Player trigger anything; everything else passing through is ignored.
		if (other.gameObject.tag == "Player") 
		{
			if (name == "Gvd01") 
			{
				// A hidden PTuto04 means this checkpoint has not been reached since Gvd06 last hid
				// it. The flag is read here before it is set below, so the block runs once per
				// pass.
				if(GameObject.Find ("PTuto04").GetComponent<MeshRenderer>().enabled == false)
				{
					// Sets air values of 10 with gravity 1 and half animation speed; Gvd06 puts
					// them back to 6, 2, 2 and 1.
					other.GetComponent<ThirdPersonCharacter>().airSpeed = 10;
					other.GetComponent<ThirdPersonCharacter>().airControl = 10;
					other.GetComponent<ThirdPersonCharacter>().gravityMultiplier = 1;
					other.GetComponent<ThirdPersonCharacter>().animSpeedMultiplier = 0.5f;

					// Enabling these colliders arms Gvd02, which acts only while Gvd05's collider
					// is on.
					GameObject.Find ("Gvd04").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find ("Gvd05").GetComponent<BoxCollider>().enabled = true;


					GameObject.Find ("PTuto03").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find ("TrainingArea").gameObject.GetComponent<AudioSource>().Play();//---------------------- Sound

					Save.SavePos("MikuPosT",other.gameObject);

				}
				GameObject.Find ("PTuto04").GetComponent<MeshRenderer>().enabled = true;
				
			}
			else if (name == "Gvd06") 
			{
				if(GameObject.Find ("PTuto05").GetComponent<MeshRenderer>().enabled == false)
				{
					other.GetComponent<ThirdPersonCharacter>().airSpeed = 6;
					other.GetComponent<ThirdPersonCharacter>().airControl = 2;
					other.GetComponent<ThirdPersonCharacter>().gravityMultiplier = 2;
					other.GetComponent<ThirdPersonCharacter>().animSpeedMultiplier = 1;


					GameObject.Find ("PTuto04").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find ("TrainingArea").gameObject.GetComponent<AudioSource>().Play();//---------------------- Sound

					Save.SavePos("MikuPosT",other.gameObject);
				}

				GameObject.Find ("PTuto05").GetComponent<MeshRenderer>().enabled = true;
			}
			else if (name == "Gvd04") 
			{

				// There is no progress flag here, so the MsgTraining01 window and this object's
				// own sound repeat on every entry.
				WindowsManager.AddWindow(MsgTraining01,200,7);

				gameObject.GetComponent<AudioSource>().Play();//---------------------- Sound

			}
			else if (name == "PTigrTut01") 
			{
				if(GameObject.Find ("PTuto02").GetComponent<MeshRenderer>().enabled == false)
				{
					GameObject.Find ("TrainingArea").gameObject.GetComponent<AudioSource>().Play();//---------------------- Sound

					Save.SavePos("MikuPosT",other.gameObject);
				}
				GameObject.Find ("PTuto02").GetComponent<MeshRenderer>().enabled = true;
				
			}
			else if (name == "PTigrTut02") 
			{
				if(GameObject.Find ("PTuto03").GetComponent<MeshRenderer>().enabled == false)
				{
					GameObject.Find ("PTuto02").GetComponent<MeshRenderer>().enabled = false;
					GameObject.Find ("TrainingArea").gameObject.GetComponent<AudioSource>().Play();//---------------------- Sound


					Save.SavePos("MikuPosT",other.gameObject);
				}
				GameObject.Find ("PTuto03").GetComponent<MeshRenderer>().enabled = true;
				
			}
			else if (name == "PTigrTut03") 
			{
				StartCoroutine(MyMethod());
			}
			else if (name == "Gvd02") 
			{
				// Gvd05's collider acts as the flag that Gvd01 sets. Switching Gvd04 and Gvd05 off
				// afterwards keeps this block from running again until Gvd01 re-arms them.
				if(GameObject.Find ("Gvd05").GetComponent<BoxCollider>().enabled == true)
				{
					GameObject.Find ("TrainingArea").gameObject.GetComponent<AudioSource>().Play();//---------------------- Sound

					Save.SavePos("MikuPosT",other.gameObject);
					GameObject.Find ("Gvd04").GetComponent<BoxCollider>().enabled = false;
					GameObject.Find ("Gvd05").GetComponent<BoxCollider>().enabled = false;
				}
			}

			

		}//------------------Player			




	}//---------------------------------

	//--------------------------------------------------

	public Animator anim;//----------- Animacion

	//-------------------

	IEnumerator MyMethod()
	{
		// Shows the greeting and subtitle for two seconds, clears both, then leaves the level
		// through Carga.
		anim.SetBool ("Saludar", true);
		ready.Play ();
		GameObject.Find ("Subtitulos").GetComponent<UnityEngine.UI.Text> ().text = "Great, that's the spirit";

		yield return new WaitForSeconds(2);

		anim.SetBool ("Saludar", false);
		GameObject.Find ("Subtitulos").GetComponent<UnityEngine.UI.Text> ().text = string.Empty;

		Carga ();

	}//-----------0 IEnumerator

	//------------------------------

	public Texture Textura01;
	public Texture Textura02;
	public Texture Textura03;
	public Texture Textura04;
	public Texture Textura05;

	int load;

	void Carga()
	{
		GameObject.Find ("BackMenu").GetComponent<AudioSource>().Play();//---------------------- Sound

		GameObject.Find ("MobileSingleStickControlRig").SetActive(false);
		GameObject.Find ("DualTouchMobileControls").SetActive(false);
		
		// The int overload of Random.Range excludes its upper bound, so load is 1 to 4 and one of
		// the first four textures goes on LoadImg2.
		load = Random.Range (1,5);
		
		switch (load)
		{
			
		case 1:
			GameObject.Find ("LoadImg2").GetComponent <Renderer>().material.mainTexture = Textura01;
			break;
		case 2:
			GameObject.Find ("LoadImg2").GetComponent <Renderer>().material.mainTexture = Textura02;
			break;
		case 3:
			GameObject.Find ("LoadImg2").GetComponent <Renderer>().material.mainTexture = Textura03;
			break;
		case 4:
			GameObject.Find ("LoadImg2").GetComponent <Renderer>().material.mainTexture = Textura04;
			break;
		}
		
		
		// The loading camera is switched on just before LoadLevel, so the chosen image is in view
		// when the scene change starts.
		GameObject.Find ("CameraImg2").GetComponent <Camera>().enabled = true;

		Application.LoadLevel ("Help");
		
	}//--------------------------------  void Carga

	//--------------------------------------------------
}

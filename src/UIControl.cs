/*
 * Public methods Menu, Menu2, Help, Back, Back2, Big and Small each forward to a private routine
 * that acts on scene objects found by name. The three load routines show a random loading image,
 * destroy "WindowsManager" and load the "MainMenu" or "Help" scene. The two back routines switch
 * cameras back and turn off components, colliders and renderers. The size routines rescale miku
 * and the camera rig and pass the choice to Save.SaveFloat under "Gigante". Every lookup uses
 * GameObject.Find, which skips inactive objects, so each named object must be active when its
 * routine runs.
 */
using UnityEngine;

public class UIControl : MonoBehaviour {

	public Texture Textura01;
	public Texture Textura02;
	public Texture Textura03;
	public Texture Textura04;
	public Texture Textura05;

	/// <summary>
	/// Holds the last random pick, from 1 to 4, made by the load routines.
	/// </summary>
	int load;

	void Carga(){
		GameObject.Find("BackMenu").GetComponent<AudioSource>().Play();
		// These rigs must still be active here. After SetActive(false), GameObject.Find returns
		// null for them, so a second call in the same scene would throw at this line.
		GameObject.Find("MobileSingleStickControlRig").SetActive(false);
		GameObject.Find("DualTouchMobileControls").SetActive(false);
		// The int overload of Random.Range excludes its upper bound, so load is 1, 2, 3 or 4, and
		// every value has a case below.
		load = Random.Range(1, 5);
		switch (load) {
		case 1:
			GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura01;
			break;
		case 2:
			GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura02;
			break;
		case 3:
			GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura03;
			break;
		case 4:
			GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura04;
			break;
		}
		GameObject.Find("CameraImg2").GetComponent<Camera>().enabled = true;
		Destroy(GameObject.Find ("WindowsManager"));
		Application.LoadLevel ("MainMenu");
	}

	/// <summary>
	/// Same sequence as Carga, except the BtnSmall and BtnBig canvases are also hidden before the
	/// switch to MainMenu.
	/// </summary>
	void Carga3(){
		GameObject.Find("BackMenu").GetComponent<AudioSource>().Play();
		GameObject.Find("MobileSingleStickControlRig").SetActive(false);
		GameObject.Find("DualTouchMobileControls").SetActive(false);
		GameObject.Find("BtnSmall").GetComponent<Canvas>().enabled = false;
		GameObject.Find("BtnBig").GetComponent<Canvas>().enabled = false;
		load = Random.Range(1, 5);
		switch (load) {
		case 1:
			GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura01;
			break;
		case 2:
			GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura02;
			break;
		case 3:
			GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura03;
			break;
		case 4:
			GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura04;
			break;
		}
		GameObject.Find("CameraImg2").GetComponent<Camera>().enabled = true;
		Destroy(GameObject.Find ("WindowsManager"));
		Application.LoadLevel ("MainMenu");
	}

	/// <summary>
	/// Turns camodds2 off and camodds1 on, re-enables the Pared02Odds collider, disables
	/// Lvl02SoundOctava, swaps the touch canvases back and resets every CTKey and PTKey object.
	/// Components are toggled rather than the objects deactivated, so later GameObject.Find calls
	/// still locate them.
	/// </summary>
	void BackGame(){
		GameObject.Find("RingsEfect04").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("TNSpeakeOdds").GetComponent<Lvl02TSpeaker>().camodds2.enabled = false;
		GameObject.Find("TNSpeakeOdds").GetComponent<Lvl02TSpeaker>().camodds1.enabled = true;
		GameObject.Find("Pared02Odds").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("KeyTriggers").GetComponent<Lvl02SoundOctava>().enabled = false;
		GameObject.Find("MobileSingleStickControlRig").GetComponent<Canvas>().enabled = true;
		GameObject.Find("DualTouchMobileControls2").GetComponent<Canvas>().enabled = false;
		GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled = true;
		// Color32 (255, 255, 255, 0) is white with zero alpha; the same value is written to all
		// nine CTKey materials.
		GameObject.Find("CTKeyDo").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeyRe").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeyMi").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeyFa").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeySol").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeyLa").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeySi").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeyDo2").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
		GameObject.Find("CTKeyRe2").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
		// Each of the nine PTKey objects loses both its Renderer and its BoxCollider, so it is
		// neither drawn nor hit by physics.
		GameObject.Find("PTKeyDo").GetComponent<Renderer>().enabled = false;
		GameObject.Find("PTKeyDo").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("PTKeyRe").GetComponent<Renderer>().enabled = false;
		GameObject.Find("PTKeyRe").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("PTKeyMi").GetComponent<Renderer>().enabled = false;
		GameObject.Find("PTKeyMi").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("PTKeyFa").GetComponent<Renderer>().enabled = false;
		GameObject.Find("PTKeyFa").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("PTKeySol").GetComponent<Renderer>().enabled = false;
		GameObject.Find("PTKeySol").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("PTKeyLa").GetComponent<Renderer>().enabled = false;
		GameObject.Find("PTKeyLa").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("PTKeySi").GetComponent<Renderer>().enabled = false;
		GameObject.Find("PTKeySi").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("PTKeyDo2").GetComponent<Renderer>().enabled = false;
		GameObject.Find("PTKeyDo2").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("PTKeyRe2").GetComponent<Renderer>().enabled = false;
		GameObject.Find("PTKeyRe2").GetComponent<BoxCollider>().enabled = false;
		// Empties the countnote string on the Lvl02SoundOctava that was disabled above.
		GameObject.Find("KeyTriggers").GetComponent<Lvl02SoundOctava>().countnote = string.Empty;
	}

	/// <summary>
	/// Turns TrigScope's cam2 off and cam1 on, disables the scope mover and the four CubeS
	/// colliders, and re-enables miku's third-person control and character plus TouchMiku. It then
	/// hides or stops the scope, the reveal object, the radar floor, the radar particles and the
	/// eight Point markers.
	/// </summary>
	void BackGame2(){
		GameObject.Find("TrigScope").GetComponent<Lvl04ScopeTrig>().cam2.enabled = false;
		GameObject.Find("TrigScope").GetComponent<Lvl04ScopeTrig>().cam1.enabled = true;
		GameObject.Find("Scope").GetComponent<Lvl04MueveScope>().enabled = false;
		GameObject.Find("CubeS01").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("CubeS02").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("CubeS03").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("CubeS04").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("miku").GetComponent<UnitySampleAssets.Characters.ThirdPerson.ThirdPersonUserControl>().enabled = true;
		GameObject.Find("miku").GetComponent<UnitySampleAssets.Characters.ThirdPerson.ThirdPersonCharacter>().enabled = true;
		GameObject.Find("TMiku").GetComponent<TouchMiku>().enabled = true;
		GameObject.Find("DualTouchMobileControls2").GetComponent<Canvas>().enabled = false;
		GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled = true;
		GameObject.Find("Scope").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Scope").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("Reveal").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Reveal").GetComponent<BoxCollider>().enabled = false;
		// Resets the Conejo float stored on the TexturasSheets component of "Partituras".
		GameObject.Find("Partituras").GetComponent<TexturasSheets>().Conejo = 0;
		GameObject.Find("Radar").GetComponent<AudioSource>().Stop();
		GameObject.Find("Reveal").GetComponent<Lvl04RevealBtn>().enabled = false;
		GameObject.Find("PisoRadar").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("ERadar01").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("ERadar02").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Point07").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Point06").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Point05").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Point04").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Point03").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Point02").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Point01").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("Point08").GetComponent<MeshRenderer>().enabled = false;
	}
	/// <summary>
	/// Same sequence as Carga, but loads the "Help" scene.
	/// </summary>
	void Carga2(){
		GameObject.Find("BackMenu").GetComponent<AudioSource>().Play();
		GameObject.Find("MobileSingleStickControlRig").SetActive(false);
		GameObject.Find("DualTouchMobileControls").SetActive(false);
		load = Random.Range(1, 5);
		switch (load) {
		case 1:
			GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura01;
			break;
		case 2:
			GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura02;
			break;
		case 3:
			GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura03;
			break;
		case 4:
			GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura04;
			break;
		}
		GameObject.Find("CameraImg2").GetComponent<Camera>().enabled = true;
		Destroy(GameObject.Find ("WindowsManager"));
		Application.LoadLevel ("Help");
	}

	/// <summary>
	/// Both flags start false, so the first press of either button acts. Each press sets its own
	/// flag and clears the other, so a repeated press of the same button does nothing until the
	/// other is used. Example: Big, Small, Small scales to 1, then 0.1, then ignores the third
	/// call. swsmall is public, so code outside this class can change it too.
	/// </summary>
	bool swbig;
	public bool swsmall;

	void BtnBig(){
		if(swbig == false)
		{
			swbig = true;
			swsmall = false;

			GameObject.Find("miku").transform.localScale = new Vector3(1f, 1f, 1f);
			GameObject.Find("MultipurposeCameraRig").transform.localScale = new Vector3(1f, 1f, 1f);
			// Passes 1 under "Gigante"; BtnSmall passes 0.
			Save.SaveFloat("Gigante", 1f);
			// While trexdied on MikuCaeNo's Lvl09MikuStart is false, the large size turns off the
			// colliders on PlaneTRex1 and TPlaneTRex2 and turns on TPlaneTRex3; BtnSmall does the
			// opposite. Once trexdied is true, these colliders are left as they are.
			if(GameObject.Find("MikuCaeNo").GetComponent<Lvl09MikuStart>().trexdied == false) {
				GameObject.Find("PlaneTRex1").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("TPlaneTRex2").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("TPlaneTRex3").GetComponent<BoxCollider>().enabled = true;
			}
			// This guard skips both BigSound and Sounds while BigSound is still playing.
			if(GameObject.Find("BigSound").GetComponent<AudioSource>().isPlaying == false)
			{
				GameObject.Find("BigSound").GetComponent<AudioSource>().Play();
				GameObject.Find("Sounds").GetComponent<AudioSource>().Play();
			}
		}
	}
	void BtnSmall(){
		if(swsmall == false)
		{
			swsmall = true;
			swbig = false;
			GameObject.Find("miku").transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
			GameObject.Find("MultipurposeCameraRig").transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
			// Unlike BtnBig, the small path plays SmallSound and Sounds with no guard and stops
			// BigSound.
			GameObject.Find("SmallSound").GetComponent<AudioSource>().Play();
			GameObject.Find("BigSound").GetComponent<AudioSource>().Stop();
			GameObject.Find("Sounds").GetComponent<AudioSource>().Play();
			Save.SaveFloat("Gigante", 0f);
			if(GameObject.Find("MikuCaeNo").GetComponent<Lvl09MikuStart>().trexdied == false) {
				GameObject.Find("PlaneTRex1").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("TPlaneTRex2").GetComponent<BoxCollider>().enabled = true;
				GameObject.Find("TPlaneTRex3").GetComponent<BoxCollider>().enabled = false;
			}
		}
	}

	/// <summary>
	/// These public entry points have no logic of their own; each calls one private routine, with
	/// Menu2 using Carga3 and Help using Carga2.
	/// </summary>
	public void Menu () {
		Carga ();
	}

	public void Menu2 () {
		Carga3 ();		
	}
	
	public void Help () {
		Carga2 ();
	}

	public void Back(){
		BackGame();
	}

	public void Back2(){
		BackGame2();
	}

	public void Big(){
		BtnBig();
	}

	public void Small(){
		BtnSmall();
	}

}

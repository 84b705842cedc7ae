/*
 * Sends the player to Level03 on entering this trigger, after hiding the touch controls and
 * showing a loading image.
 */
using UnityEngine;

public class Lvl02CheckPoint : MonoBehaviour {
    public Texture Textura01;
	private void NextLevel(){
		GameObject.Find("BackMenu").GetComponent<AudioSource>().Play();

		GameObject.Find ("MobileSingleStickControlRig").SetActive (false);
		GameObject.Find ("DualTouchMobileControls").SetActive (false);
		GameObject.Find ("LoadImg2").GetComponent<Renderer> ().material.mainTexture = Textura01;
		GameObject.Find("CameraImg2").GetComponent<Camera>().enabled = true;
		// Progress values are saved before the level switch.
		Save.SaveFloat("NxtLevel",3);
		Save.SaveFloat("PosiCheck",6);
		Application.LoadLevel("Level03");
	}
	void OnTriggerEnter(Collider other){

		if(other.gameObject.tag == "Player") {
			NextLevel ();
		}
	}
}

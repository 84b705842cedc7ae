/*
 * Menu hands off from this menu to the Help scene, first playing the menu sound, hiding the touch
 * controls and showing a random loading image through CameraImg.
 */
using UnityEngine;

public class MenuModuloBack : MonoBehaviour {
	public Texture Textura01, Textura02, Textura03, Textura04, Textura05;
	private int load;
	private void Carga () {
		GameObject.Find("MenuModule").GetComponent<AudioSource>().Play();
		GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled = false;
		// The int overload excludes 5, so load is 1 to 4.
		load = Random.Range(1, 5);
		switch(load){
			case 1:
				GameObject.Find("LoadImg").GetComponent<Renderer>().material.mainTexture = Textura01;
				break;
			case 2:
				GameObject.Find("LoadImg").GetComponent<Renderer>().material.mainTexture = Textura02;
				break;
			case 3:
				GameObject.Find("LoadImg").GetComponent<Renderer>().material.mainTexture = Textura03;
				break;
			case 4:
				GameObject.Find("LoadImg").GetComponent<Renderer>().material.mainTexture = Textura04;
				break;
		}
		GameObject.Find("CameraImg").GetComponent<Camera>().enabled = true;
		Application.LoadLevel("Help");
	}
	public void Menu () {
		Carga ();
	}
}

/*
 * Plays the LoadImg sound, deactivates the touch controls, puts one of four random textures on
 * LoadImg, turns on CameraImg and loads the "Help" scene. Menu is the public entry point and only
 * forwards to Carga.
 */
using UnityEngine;

public class MenuAchievementBack : MonoBehaviour 
{

	public Texture Textura01;
	public Texture Textura02;
	public Texture Textura03;
	public Texture Textura04;
	public Texture Textura05;
	
	int load;
	
	void Carga()
	{
		GameObject.Find ("LoadImg").GetComponent<AudioSource>().Play();//---------------------- Sound
		GameObject.Find ("DualTouchMobileControls").SetActive(false);
		
		// Random.Range with ints never returns its upper bound, so load is 1 to 4.
		load = Random.Range (1,5);
		
		switch (load)
		{
			
		case 1:
			GameObject.Find ("LoadImg").GetComponent <Renderer>().material.mainTexture = Textura01;
			break;
		case 2:
			GameObject.Find ("LoadImg").GetComponent <Renderer>().material.mainTexture = Textura02;
			break;
		case 3:
			GameObject.Find ("LoadImg").GetComponent <Renderer>().material.mainTexture = Textura03;
			break;
		case 4:
			GameObject.Find ("LoadImg").GetComponent <Renderer>().material.mainTexture = Textura04;
			break;
		}
		
		
		GameObject.Find ("CameraImg").GetComponent <Camera>().enabled = true;
		
		
		Application.LoadLevel ("Help");
		
	}//--------------------------------  void Carga
	
	public void Menu()
	{
		Carga ();
	}

}

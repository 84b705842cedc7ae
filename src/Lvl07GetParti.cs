/*
 * Handles sheet-music pickups 19 to 21 and the move to Level08. Each pickup method shows its sheet
 * in a window, stores its number under Saveparti, moves the pickup aside and plays a sound. parti4
 * switches to a loading view and loads the next level.
 */
using UnityEngine;

public class Lvl07GetParti : MonoBehaviour {
	public Texture Textura01 = null;
	public void parti1(){
				// The sheet texture comes from the TexturasSheets component on Partituras; parti2
				// and parti3 use Par20Tex and Par21Tex the same way.
				WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par19Tex,60,7);
				// All three pickups write the same key, each with its own number.
				Save.SaveInt("Saveparti",19);
				// Moves the pickup 100 units on each axis in its local space; the object stays in
				// the scene.
				GameObject.Find("Partitura19").transform.Translate(100,100,100);
				GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
			}
			
			public void parti2(){
				WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par20Tex,60,7);
				Save.SaveInt("Saveparti",20);
				GameObject.Find("Partitura20").transform.Translate(100,100,100);
				GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
			}
			
			public void parti3(){
				WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par21Tex,60,7);
				Save.SaveInt("Saveparti",21);
				GameObject.Find("Partitura21").transform.Translate(100,100,100);
				GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
			}
			
			void parti4(){
				GameObject.Find("BackMenu").GetComponent<AudioSource>().Play();
				// Textura01 is used only here, as the loading image.
				GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura01;
				Destroy(GameObject.Find("WindowsManager"));
				GameObject.Find("CameraImg2").GetComponent<Camera>().enabled = true;
				// NxtLevel is stored as 8 before Level08 loads.
				Save.SaveFloat("NxtLevel",8);
				Application.LoadLevel("Level08");
			}
}

/*
 * On a left click whose main-camera raycast hits BHelp, plays the click sound, removes
 * WindowsManager and calls IniciarH, which shows a random loading texture and loads the Help
 * scene. IniciarH is public, so it can also run without the click.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIControlHelp : MonoBehaviour {
	
		public GameObject BHelp;
		/// <summary>
		/// Only read inside IniciarH, where it holds the last random pick.
		/// </summary>
		private int loadh = 0;
		
		public Texture Textura01;
		public Texture Textura02;
		public Texture Textura03;
		public Texture Textura04;
		
		void Update (){
				if (Input.GetMouseButtonDown (0) == false){
						return;
				}
				
				Ray rayo = UnityEngine.Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit; 
				if (Physics.Raycast(rayo, out hit) == false){
						return;
				}
		
				if (hit.collider != null && hit.collider.name == "BHelp") 
				{
						GameObject.Find("BPlay").GetComponent<AudioSource>().Play(); //sonido
						Destroy(GameObject.Find("WindowsManager"));
						IniciarH();	
				}
		}
		
		public void IniciarH(){
		
			GameObject.Find("Subtitulos").GetComponent<UnityEngine.UI.Text>().text = string.Empty;			
			// Integer Random.Range excludes the upper bound, so loadh is 1 to 4 and one of the
			// four cases always runs; for example, 3 shows Textura03.
			loadh = Random.Range(1, 5);      
      		switch (loadh) {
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
			Application.LoadLevel ("Help");
			
		}
		}

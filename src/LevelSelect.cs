/*
 * Handles clicks on the level buttons of a level-select screen. Every frame with a new left click,
 * it raycasts from the main camera. An instance reacts only when the hit collider and its own
 * GameObject have the same button name, so one copy sits on each button. A match plays the click
 * sound and runs Carga to show a random loading image. Only if the "Diva" value cached in Start
 * equals 1 does it then zero thirty checkpoint flags, save the level number as "NxtLevel" and load
 * the scene named by the saved "module" string plus "LevelN".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelect : MonoBehaviour
{
	/// <summary>
	/// Click sound taken from "MenuModule" in Start, so Start needs an active object of that name
	/// with an AudioSource.
	/// </summary>
	AudioSource clicaud;


	/// <summary>
	/// Saved "Diva" value, read once in Start and compared exactly to 1; changes saved later during
	/// this scene are not seen here.
	/// </summary>
	float again;
	int load;
 
     /// <summary>
     /// Loading images; Carga puts one of them on LoadImg on each matching click.
     /// </summary>
     public Texture Textura01;
     public Texture Textura02;
     public Texture Textura03;
     public Texture Textura04;
     public Texture Textura05;

	/// <summary>
	/// Scene name parts: the saved module string, and that string plus the "LevelN" suffix, built
	/// fresh on each matching click that goes on to load.
	/// </summary>
	string module;
    string mlevel;


	/// <summary>
	/// Writes 0 to "PartiCheck01" through "PartiCheck30", so the level about to load starts with
	/// all thirty of those flags cleared.
	/// </summary>
	void CerosParti(){
		
		Save.SaveFloat("PartiCheck01", 0);
		Save.SaveFloat("PartiCheck02", 0);
		Save.SaveFloat("PartiCheck03", 0);
		Save.SaveFloat("PartiCheck04", 0);
		Save.SaveFloat("PartiCheck05", 0);
		Save.SaveFloat("PartiCheck06", 0);
		Save.SaveFloat("PartiCheck07", 0);
		Save.SaveFloat("PartiCheck08", 0);
		Save.SaveFloat("PartiCheck09", 0);
		Save.SaveFloat("PartiCheck10", 0);
		Save.SaveFloat("PartiCheck11", 0);
		Save.SaveFloat("PartiCheck12", 0);
		Save.SaveFloat("PartiCheck13", 0);
		Save.SaveFloat("PartiCheck14", 0);
		Save.SaveFloat("PartiCheck15", 0);
		Save.SaveFloat("PartiCheck16", 0);
		Save.SaveFloat("PartiCheck17", 0);
		Save.SaveFloat("PartiCheck18", 0);
		Save.SaveFloat("PartiCheck19", 0);
		Save.SaveFloat("PartiCheck20", 0);
		Save.SaveFloat("PartiCheck21", 0);
		Save.SaveFloat("PartiCheck22", 0);
		Save.SaveFloat("PartiCheck23", 0);
		Save.SaveFloat("PartiCheck24", 0);
		Save.SaveFloat("PartiCheck25", 0);
		Save.SaveFloat("PartiCheck26", 0);
		Save.SaveFloat("PartiCheck27", 0);
		Save.SaveFloat("PartiCheck28", 0);
		Save.SaveFloat("PartiCheck29", 0);
		Save.SaveFloat("PartiCheck30", 0);
	}

	// Use this for initialization
	void Start () 
	{
		clicaud = GameObject.Find("MenuModule").GetComponent<AudioSource>();
	
		again = Load.LoadFloat ("Diva");
		
		// Turns on the wing animation and meshes, the same check LicenciasAlita.Start makes; each
		// named object must be active, because GameObject.Find skips inactive ones and the
		// GetComponent call on its null result would throw.
		if (again == 1) {
			GameObject.Find("Alitas3").GetComponent<Animator>().enabled = true;
			GameObject.Find("Ala01").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find("Ala02").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find("Alitas2").GetComponent<MeshRenderer> ().enabled = true;
		}
	}


	 /// <summary>
	 /// Shows the loading screen: removes the subtitle objects, plays the LoadImg sound, hides the
	 /// touch controls, textures LoadImg and turns on CameraImg. It runs on every matching click,
	 /// even when no scene is loaded afterwards.
	 /// </summary>
	 void Carga(){

        Destroy(GameObject.Find("Subtitulostxt"));
        Destroy(GameObject.Find("Subtitulos")); 

		GameObject.Find("LoadImg").GetComponent<AudioSource>().Play();
		
		// GameObject.Find skips inactive objects, so later lookups of DualTouchMobileControls in
		// this scene return null, as on a second click.
		if (GameObject.Find("DualTouchMobileControls") != null)
			GameObject.Find("DualTouchMobileControls").SetActive (false);
		 // The int overload of Random.Range excludes its upper bound, so load is 1 to 4 and every
		 // value hits a case; for example, load = 3 puts Textura03 on LoadImg.
		 load = Random.Range(1,5);

		switch (load)
		{
		case 1:
				GameObject.Find ("LoadImg").GetComponent<Renderer>().material.mainTexture = Textura01;
			break;
		case 2:
				GameObject.Find ("LoadImg").GetComponent<Renderer>().material.mainTexture = Textura02;
			break;
		case 3:
				GameObject.Find ("LoadImg").GetComponent<Renderer>().material.mainTexture = Textura03;
			break;
		case 4:
				GameObject.Find ("LoadImg").GetComponent<Renderer>().material.mainTexture = Textura04;
			break;
		}

			GameObject.Find ("CameraImg").GetComponent<Camera>().enabled = true;
		}

	// Update is called once per frame
	void Update () 
	{
		// True only in the frame the button goes down, so a held button is handled as one click,
		// not once per frame.
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			
			if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
			{
				if(hit.collider != null)
				{
					// name is this component's own GameObject, so with the script on all ten
					// buttons a click on BtnAch03 is acted on only by the copy on BtnAch03;
					// without the second test every copy would run Carga and load the level.
					if(hit.collider.name == "BtnAch01" && name == "BtnAch01")
					{
						clicaud.Play();
						Carga();
						
						// Without Diva = 1 the click still plays its sound and shows the loading
						// image, but no scene loads.
						if(again == 1){
							
							module = Load.LoadString ("module");
                            // Plain concatenation with no separator: module "2" gives scene
                            // "2Level1".
                            mlevel = module + "Level1";
                            Save.SaveFloat("NxtLevel", 1);
						    CerosParti();
                            SceneManager.LoadScene(mlevel);
						
						}
						
					}
					
					// Same steps as BtnAch01 with level number 2; here the checkpoint reset runs
					// before "NxtLevel" is saved, which gives the same saved state.
					if(hit.collider.name == "BtnAch02" && name == "BtnAch02")
					{
						clicaud.Play();
						Carga();
						
						if(again == 1){
							
							module = Load.LoadString ("module");
                             mlevel = module + "Level2";
						    CerosParti();
                            Save.SaveFloat("NxtLevel", 2);
                            SceneManager.LoadScene(mlevel);
						
						}
						
					}
					
					if(hit.collider.name == "BtnAch03" && name == "BtnAch03")
					{
						clicaud.Play();
						Carga();
						
						if(again == 1){
							
							module = Load.LoadString ("module");
                            mlevel = module + "Level3";
						    CerosParti();
                            Save.SaveFloat("NxtLevel", 3);
                            SceneManager.LoadScene(mlevel);
						
						}
						
					}
					
					if(hit.collider.name == "BtnAch04" && name == "BtnAch04")
					{
						clicaud.Play();
						Carga();
						
						if(again == 1){
							
							module = Load.LoadString ("module");
                            mlevel = module + "Level4";
						    CerosParti();
                            Save.SaveFloat("NxtLevel", 4);
                            SceneManager.LoadScene(mlevel);
						
						}
						
					}
					
					if(hit.collider.name == "BtnAch05" && name == "BtnAch05")
					{
						clicaud.Play();
						Carga();
						
						if(again == 1){
						
							module = Load.LoadString ("module");
                            mlevel = module + "Level5";
						    CerosParti();
                            Save.SaveFloat("NxtLevel", 5);
                            SceneManager.LoadScene(mlevel);
						
						}
						
					}
					
					if(hit.collider.name == "BtnAch06" && name == "BtnAch06")
					{
						clicaud.Play();
						Carga();
						
						if(again == 1){
							
							module = Load.LoadString ("module");
                            mlevel = module + "Level6";
						    CerosParti();
                            Save.SaveFloat("NxtLevel", 6);
                            SceneManager.LoadScene(mlevel);
						
						}
						
					}
					
					if(hit.collider.name == "BtnAch07" && name == "BtnAch07")
					{
						clicaud.Play();
						Carga();
						
						if(again == 1){
							
							module = Load.LoadString ("module");
                            mlevel = module + "Level7";
						    CerosParti();
                            Save.SaveFloat("NxtLevel", 7);
                            SceneManager.LoadScene(mlevel);
						
						}
						
					}
					
					if(hit.collider.name == "BtnAch08" && name == "BtnAch08")
					{
						clicaud.Play();
						Carga();
						
						if(again == 1){
							
							module = Load.LoadString ("module");
                            mlevel = module + "Level8";
						    CerosParti();
                            Save.SaveFloat("NxtLevel", 8);
                            SceneManager.LoadScene(mlevel);
						
						}
						
					}
					
					if(hit.collider.name == "BtnAch09" && name == "BtnAch09")
					{
						clicaud.Play();
						Carga();
						
						if(again == 1){
						
							module = Load.LoadString ("module");
                            mlevel = module + "Level9";
						    CerosParti();
                            Save.SaveFloat("NxtLevel", 9);
                            SceneManager.LoadScene(mlevel);
						
						}
						
					}
					
					if(hit.collider.name == "BtnAch10" && name == "BtnAch10")
					{
						clicaud.Play();
						Carga();
						
						if(again == 1){
							
							module = Load.LoadString ("module");
							// The two-digit suffix has no padding: module "1" gives "1Level10".
							mlevel = module + "Level10";
						    CerosParti();
                            Save.SaveFloat("NxtLevel", 10);
						    SceneManager.LoadScene(mlevel);
						
						}
						
					}
					
				}
				
				
			}
			
		}
	}
}

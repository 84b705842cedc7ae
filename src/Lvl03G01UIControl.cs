/*
 * Moves the scene out of the Lvl03G01RotaCanon and Lvl03G01ShooCanon controls and back to the miku
 * character, its touch canvas and camg01 when Menu is called. Menu acts only while
 * Lvl03G01RotaCanon on PivotGun is enabled, so a repeated call does nothing. A saved float for
 * Lvl03Game01 chooses the outcome. The value 1 keeps progress and shows G01Complete. Any other
 * value clears the lyrics, the four song counters and their sixteen cube colours. Every object is
 * looked up by name on each call.
 */
using UnityEngine;
using UnitySampleAssets.Characters.ThirdPerson;
using UnityEngine.UI;

public class Lvl03G01UIControl : MonoBehaviour {
	public Material G01MatStand;//MAterial de Stand
	public Material G01Complete; //Material de Completado

	/// <summary>
	/// Saved state of this game; only the exact value 1 counts as complete.
	/// </summary>
	private float G01Estado;

	public Camera camg01, camg02;

	public void Menu(){
		if(GameObject.Find ("PivotGun").GetComponent<Lvl03G01RotaCanon>().enabled == true){
			try {
				G01Estado = Load.LoadFloat("Lvl03Game01");
			} catch {
				// Any exception while loading is treated as not completed, so the reset branch
				// below runs.
				G01Estado = 0;
			}
			
			// Disabling the component tested above is what makes later Menu calls skip this whole
			// block.
			GameObject.Find ("PivotGun").GetComponent<Lvl03G01RotaCanon> ().enabled = false;
			GameObject.Find ("canom").GetComponent<Lvl03G01ShooCanon> ().enabled = false;
			GameObject.Find ("miku").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("miku").GetComponent<ThirdPersonUserControl> ().enabled = true;
			GameObject.Find ("MikuBody").GetComponent<SkinnedMeshRenderer> ().enabled = true;
			GameObject.Find ("TMiku").GetComponent<TouchMiku> ().enabled = true;
			GameObject.Find ("DualTouchMobileControls").GetComponent<Canvas> ().enabled = true;
			// Only the first touch canvas stays visible, replacing DualTouchMobileControls2.
			GameObject.Find ("DualTouchMobileControls2").GetComponent<Canvas> ().enabled = false;


			if(G01Estado == 1){
				GameObject.Find("G01Letras").GetComponent<Renderer>().material = G01Complete;
			}else{
				GameObject.Find("G01Letras").GetComponent<Renderer>().material = G01MatStand;
				GameObject.Find("Lyrics").GetComponent<TextMesh>().text = string.Empty ;

				//Estado se pierde
				GameObject.Find("TSwG01").GetComponent<Lvl03G01TSwG01>().song1 = 0;
				GameObject.Find("CBPac01").GetComponent<Renderer>().material.color = Color.white;
				GameObject.Find("CBPac02").GetComponent<Renderer>().material.color= Color.white;
				GameObject.Find("CBPac03").GetComponent<Renderer>().material.color = Color.white;
				GameObject.Find("CBPac04").GetComponent<Renderer>().material.color= Color.white;

				GameObject.Find("TSwG01").GetComponent<Lvl03G01TSwG01>().song2 = 0;
				GameObject.Find("CBMoon01").GetComponent<Renderer>().material.color = Color.white;
				GameObject.Find("CBMoon02").GetComponent<Renderer>().material.color = Color.white;
				GameObject.Find("CBMoon03").GetComponent<Renderer>().material.color = Color.white;
				GameObject.Find("CBMoon04").GetComponent<Renderer>().material.color = Color.white;

				GameObject.Find("TSwG01").GetComponent<Lvl03G01TSwG01>().song3 = 0;
				GameObject.Find("CBMel01").GetComponent<Renderer>().material.color = Color.white;
				GameObject.Find("CBMel02").GetComponent<Renderer>().material.color = Color.white;
				GameObject.Find("CBMel03").GetComponent<Renderer>().material.color = Color.white;
				GameObject.Find("CBMel04").GetComponent<Renderer>().material.color = Color.white;

				GameObject.Find("TSwG01").GetComponent<Lvl03G01TSwG01>().song4 = 0;
				GameObject.Find("CBCat01").GetComponent<Renderer>().material.color = Color.white;
				GameObject.Find("CBCat02").GetComponent<Renderer>().material.color = Color.white;
				GameObject.Find("CBCat03").GetComponent<Renderer>().material.color= Color.white;
				GameObject.Find("CBCat04").GetComponent<Renderer>().material.color = Color.white;
			}

			// Both cameras are set explicitly after either branch, so the view always ends on
			// camg01.
			camg02.enabled = false;
			camg01.enabled = true;
		}

	}
}

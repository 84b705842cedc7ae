/*
 * Backs a menu action that leaves the cannon game. It shows the standby sign, disables shooting
 * and aiming, gives input back to the character and its touch component, swaps the touch canvases
 * back, and returns to the main camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl03G03UIControl : MonoBehaviour
{
	public Camera camg0301;
	public Camera camg0302;
	public Camera camg0303;
	public Material G03MatStand;
	
	public void Menu(){
		// A disabled shooter means cannon mode is not active, so the call does nothing.
		if(GameObject.Find("CanonBala").GetComponent<Lvl03G03ShooCanon>().enabled){
		
			GameObject.Find ("G03Letras").GetComponent<Renderer>().material = G03MatStand;
			GameObject.Find ("CanonBala").GetComponent<Lvl03G03ShooCanon>().enabled = false;
			GameObject.Find ("CanonLine003").GetComponent<Lvl03G03RotaCanon>().enabled = false;
			GameObject.Find ("miku").GetComponent<UnitySampleAssets.Characters.ThirdPerson.ThirdPersonUserControl>().enabled = true;
			GameObject.Find ("miku").GetComponent<Animator>().enabled = true;
			GameObject.Find ("TMiku").GetComponent<TouchMiku>().enabled=true;
			GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled = true;
			GameObject.Find("DualTouchMobileControls3").GetComponent<Canvas>().enabled = false;
			camg0303.enabled = false;
			camg0302.enabled = false;
			camg0301.enabled = true;

		}
	}
}

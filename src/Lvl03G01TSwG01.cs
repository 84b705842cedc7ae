using UnityEngine;
using UnitySampleAssets.Characters.ThirdPerson;

/// <summary>
/// Mini-game 1's switch: entering it hands control to the cannon over the song tiles, the
/// reverse of what Lvl03G01UIControl.Menu does on leaving. song1 to song4 hold each song's
/// progress, which Menu sets back to 0 when the game is left unsolved.
/// </summary>
public class Lvl03G01TSwG01 : MonoBehaviour {

	public Camera camg01, camg02;
	public int song1;
	public int song2;
	public int song3;
	public int song4;

	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "Player"){
			// Cannon scripts on, the walking character's animator, input, body and touch script
			// off, and the walking touch canvas swapped for the cannon's.
			GameObject.Find ("PivotGun").GetComponent<Lvl03G01RotaCanon> ().enabled = true;
			GameObject.Find ("canom").GetComponent<Lvl03G01ShooCanon> ().enabled = true;
			GameObject.Find ("miku").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("miku").GetComponent<ThirdPersonUserControl> ().enabled = false;
			GameObject.Find ("MikuBody").GetComponent<SkinnedMeshRenderer> ().enabled = false;
			GameObject.Find ("TMiku").GetComponent<TouchMiku> ().enabled = false;
			GameObject.Find ("DualTouchMobileControls").GetComponent<Canvas> ().enabled = false;
			GameObject.Find ("DualTouchMobileControls2").GetComponent<Canvas> ().enabled = true;
			camg01.enabled = false;
			camg02.enabled = true;
		}
	}
}

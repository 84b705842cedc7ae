/*
 * Handles clicks on level-seven props: three mushrooms that pass a sound along, and four planks,
 * TPlano01 to TPlano04, that each cycle through six materials. Each plank records in the shared
 * Lvl07Vars on BoxGifts whether it currently shows the Miku, Chibi or Reno material, using slot 1
 * to 4 by plank number. When all four slots for one material are 1, that material's hidden reward
 * meshes appear, a trigger box is enabled and a chime plays. Every instance raycasts on each
 * click, but only the instance whose name matches the hit collider acts.
 */
using UnityEngine;

public class Lvl07BtnTrineo : MonoBehaviour {
	/// <summary>
	/// The order of the checks in RandomBox, not this declaration order, decides which swv value
	/// shows which material.
	/// </summary>
	public Material FarolNormal, FarolTongue, FarolJaki, FarolReno, FarolChibi, FarolMiku;
	/// <summary>
	/// Cycle position for this plank only; it starts at 0, so the first click gives 1, and it then
	/// runs 1 to 6 and wraps back to 1.
	/// </summary>
	int swv = 0;
	
	/// <summary>
	/// Plays the shared Boxs sound on every call and swaps this object's material to match swv;
	/// with swv outside 1 to 6 only the sound plays.
	/// </summary>
	void RandomBox(){
		GameObject.Find("Boxs").GetComponent<AudioSource>().Play();
		// Mapping is 1 Tongue, 2 Reno, 3 Jaki, 4 Miku, 5 Normal, 6 Chibi, so the reward checks
		// below look at the even steps 2, 4 and 6.
		if(swv == 1)
		gameObject.GetComponent<Renderer>().material = FarolTongue;
		else if(swv == 2)
		gameObject.GetComponent<Renderer>().material = FarolReno;
		else if(swv == 3)
		gameObject.GetComponent<Renderer>().material = FarolJaki;
		else if(swv == 4)
		gameObject.GetComponent<Renderer>().material = FarolMiku;
		else if(swv == 5)
		gameObject.GetComponent<Renderer>().material = FarolNormal;
		else if(swv == 6)
		gameObject.GetComponent<Renderer>().material = FarolChibi;
	}
	
	// Update is called once per frame
	void Update () {
		// Only the frame the button goes down counts, so holding it does not repeat the action.
		if(Input.GetMouseButtonDown(0)){//Fare sabit touch
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);//Ray Modul
				RaycastHit hit;
				if(Physics.Raycast(ray, out hit)){
					if(hit.collider != null){
						// The mushrooms form a chain: T1 just plays, T2 stops T1's sound before
						// playing, and T3 stops T2's; nothing in this branch stops T3.
						if(hit.collider.name == "MushroomT1" && this.name == "MushroomT1"){
							GetComponent<AudioSource>().Play();
						}
						else if(hit.collider.name == "MushroomT2" && this.name == "MushroomT2"){
							// Found by name each click, so the mushroom objects must keep these
							// exact names.
							GameObject.Find("MushroomT1").GetComponent<AudioSource>().Stop();
							GetComponent<AudioSource>().Play();
						}
						else if(hit.collider.name == "MushroomT3" && this.name == "MushroomT3"){
							GameObject.Find("MushroomT2").GetComponent<AudioSource>().Stop();
							GetComponent<AudioSource>().Play();
						}
						else if(hit.collider.name == "TPlano01" && this.name == "TPlano01"){
							// Example: from swv 3 a click gives 4 (Miku); from 6 it wraps to 1
							// (Tongue).
							if(swv < 6)
							swv++;
							else
							swv = 1;
							
							// The material and sound change on every click of the plank, whatever
							// the reward state.
							RandomBox();
							// The Miku slot is recorded only while CountMikuOk is 0; once it is
							// nonzero, landing on Miku falls through to the else and clears this
							// plank's slots instead.
							if(swv == 4 && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMikuOk == 0){
								// Assigned 1 here and compared with 1f below, so the slot counts
								// as set only at exactly 1.
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku1 = 1;
								// The reward fires only on the click that completes the set, e.g.
								// planks 2 to 4 already showing Miku and plank 1 now reaching swv
								// 4.
								if(GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku1 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku2 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku3 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku4 == 1f){
									// Shows both cap meshes, enables the BoxXmasCap2 collider and
									// plays the BoxXReno sound.
									GameObject.Find("XmasCap").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("PXmasCap").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("BoxXmasCap2").GetComponent<BoxCollider>().enabled = true;
									GameObject.Find("BoxXReno").GetComponent<AudioSource>().Play();
								}
							}
							else if(swv == 6 && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibiOk == 0){
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi1 = 1;
								if(GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi1 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi2 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi3 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi4 == 1f){
									// Reveals the four ID meshes and enables the BoxAchiv2
									// collider.
									GameObject.Find("ID31").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("ID25").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("ID37").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("ID38").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("BoxAchiv2").GetComponent<BoxCollider>().enabled = true;
									GameObject.Find("BoxXReno").GetComponent<AudioSource>().Play();
								}
							}
							else if(swv == 2 && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountRenoOk == 0){
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno1 = 1;
								if(GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno1 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno2 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno3 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno4 == 1f){
									// Reveals the food and dish meshes and enables BoxReno2; the
									// BoxXReno sound is shared by all three rewards.
									GameObject.Find("RenoFood").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("Dish01_M").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("BoxReno2").GetComponent<BoxCollider>().enabled = true;
									GameObject.Find("BoxXReno").GetComponent<AudioSource>().Play();
								}
							}else{
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi1 = 0;
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku1 = 0;
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno1 = 0;
							}
						}
						else if(hit.collider.name == "TPlano02" && this.name == "TPlano02"){
							if(swv < 6)
							swv++;
							else
							swv = 1;
							
							RandomBox();
							// Because each plank sets its own slot and then tests all four, the
							// order in which the planks reach Miku does not matter; whichever
							// plank arrives last triggers the reward.
							if(swv == 4 && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMikuOk == 0){
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku2 = 1;
								if(GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku1 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku2 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku3 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku4 == 1f){
									GameObject.Find("XmasCap").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("PXmasCap").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("BoxXmasCap2").GetComponent<BoxCollider>().enabled = true;
									GameObject.Find("BoxXReno").GetComponent<AudioSource>().Play();
								}
							}
							else if(swv == 6 && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibiOk == 0){
								// Slot 2 of Chibi, under the same gate as plank 1.
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi2 = 1;
								if(GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi1 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi2 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi3 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi4 == 1f){
									GameObject.Find("ID31").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("ID25").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("ID37").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("ID38").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("BoxAchiv2").GetComponent<BoxCollider>().enabled = true;
									GameObject.Find("BoxXReno").GetComponent<AudioSource>().Play();
								}
							}
							else if(swv == 2 && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountRenoOk == 0){
								// Slot 2 of Reno, under the same gate as plank 1.
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno2 = 1;
								if(GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno1 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno2 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno3 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno4 == 1f){
									GameObject.Find("RenoFood").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("Dish01_M").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("BoxReno2").GetComponent<BoxCollider>().enabled = true;
									GameObject.Find("BoxXReno").GetComponent<AudioSource>().Play();
								}
							}else{
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi2 = 0;
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku2 = 0;
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno2 = 0;
							}
						}
						else if(hit.collider.name == "TPlano03" && this.name == "TPlano03"){
							if(swv < 6)
							swv++;
							else
							swv = 1;
							
							RandomBox();
							if(swv == 4 && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMikuOk == 0){
								// Slot 3 of Miku; the all-four test is repeated here so plank 3
								// can be the one that completes the set.
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku3 = 1;
								if(GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku1 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku2 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku3 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku4 == 1f){
									GameObject.Find("XmasCap").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("PXmasCap").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("BoxXmasCap2").GetComponent<BoxCollider>().enabled = true;
									GameObject.Find("BoxXReno").GetComponent<AudioSource>().Play();
								}
							}
							else if(swv == 6 && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibiOk == 0){
								// Slot 3 of Chibi.
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi3 = 1;
								if(GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi1 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi2 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi3 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi4 == 1f){
									GameObject.Find("ID31").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("ID25").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("ID37").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("ID38").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("BoxAchiv2").GetComponent<BoxCollider>().enabled = true;
									GameObject.Find("BoxXReno").GetComponent<AudioSource>().Play();
								}
							}
							else if(swv == 2 && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountRenoOk == 0){
								// Slot 3 of Reno.
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno3 = 1;
								if(GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno1 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno2 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno3 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno4 == 1f){
									GameObject.Find("RenoFood").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("Dish01_M").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("BoxReno2").GetComponent<BoxCollider>().enabled = true;
									GameObject.Find("BoxXReno").GetComponent<AudioSource>().Play();
								}
							}else{
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi3 = 0;
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku3 = 0;
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno3 = 0;
							}
						}
						else if(hit.collider.name == "TPlano04" && this.name == "TPlano04"){
							if(swv < 6)
							swv++;
							else
							swv = 1;
							
							RandomBox();
							if(swv == 4 && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMikuOk == 0){
								// Slot 4 of Miku, followed by the same four-slot test.
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku4 = 1;
								if(GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku1 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku2 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku3 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku4 == 1f){
									GameObject.Find("XmasCap").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("PXmasCap").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("BoxXmasCap2").GetComponent<BoxCollider>().enabled = true;
									GameObject.Find("BoxXReno").GetComponent<AudioSource>().Play();
								}
							}
							else if(swv == 6 && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibiOk == 0){
								// Slot 4 of Chibi.
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi4 = 1;
								if(GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi1 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi2 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi3 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi4 == 1f){
									GameObject.Find("ID31").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("ID25").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("ID37").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("ID38").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("BoxAchiv2").GetComponent<BoxCollider>().enabled = true;
									GameObject.Find("BoxXReno").GetComponent<AudioSource>().Play();
								}
							}
							else if(swv == 2 && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountRenoOk == 0){
								// Slot 4 of Reno.
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno4 = 1;
								if(GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno1 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno2 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno3 == 1f && GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno4 == 1f){
									GameObject.Find("RenoFood").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("Dish01_M").GetComponent<MeshRenderer>().enabled = true;
									GameObject.Find("BoxReno2").GetComponent<BoxCollider>().enabled = true;
									GameObject.Find("BoxXReno").GetComponent<AudioSource>().Play();
								}
							}else{
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountChibi4 = 0;
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountMiku4 = 0;
								GameObject.Find("BoxGifts").GetComponent<Lvl07Vars>().CountReno4 = 0;
							}
						}
					}
				}
			}
	}
}

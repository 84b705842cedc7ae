/*
 * Runs three pickups, told apart by object name, that record progress on the Lvl07Vars component
 * of "BoxGifts". BoxXmasCap2 swaps the plain character for the costumed one after 3 seconds and
 * sets CountMikuOk. BoxReno2 swaps the reindeer food and sets CountRenoOk. BoxAchiv2 sets
 * CountChibiOk and grants achievement ach12 if it was not already saved. The first two each read
 * the other's flag to pick the music: the first completion moves from MushroomT1 to MushroomT2,
 * and the second moves from MushroomT2 to MushroomT3.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Lvl07MikuXmas : MonoBehaviour {

	public GameObject MikuN;
	public GameObject MikuX;
	public GameObject Body;
	private bool swt;

	public Texture ach12Tex;
	private float swch;
	public Text textoreno;
	public Text textomiku;

	/// <summary>
	/// Started from OnTriggerEnter; the swt flag keeps it from starting again during the 3-second
	/// wait.
	/// </summary>
	IEnumerator ChangeOutfit() {

		Destroy(GameObject.Find ("XmasCap"));


		yield return new WaitForSeconds(3);

		GameObject.Find("BoxXmasCap").GetComponent<AudioSource>().Play();
		// The old character's position is copied before that character is destroyed on the next
		// line.
		MikuX.transform.position = new Vector3(MikuN.transform.position.x,MikuN.transform.position.y,MikuN.transform.position.z);	
		Destroy(MikuN);
		// MikuX takes the Player tag, so trigger scripts that test that tag now react to it; its
		// control, animation, collider and physics are switched on below.
		MikuX.tag = "Player";
		MikuX.GetComponent<DynamicBone>().enabled = true;
		MikuX.GetComponent<AudioSource>().enabled = true;
		MikuX.GetComponent<CapsuleCollider>().enabled = true;
		MikuX.GetComponent<Animator>().enabled = true;
		MikuX.GetComponent<UnitySampleAssets.Characters.ThirdPerson.ThirdPersonCharacter>().enabled = true;
		MikuX.GetComponent<UnitySampleAssets.Characters.ThirdPerson.ThirdPersonUserControl>().enabled = true;
		Body.GetComponent<SkinnedMeshRenderer>().enabled=true;
		MikuX.GetComponent<Rigidbody>().isKinematic =false;
		MikuX.GetComponent<Rigidbody>().useGravity = true;

		Destroy(GameObject.Find ("LookTurtle"));
		GameObject.Find("LookTurtle2").GetComponent<BoxCollider>().enabled = true;

		GameObject.Find ("Barrier02").GetComponent<AudioSource> ().Play ();
		// A CountRenoOk of 1 means the reindeer was fed first, so this is the second completion.
		if (GameObject.Find ("BoxGifts").GetComponent<Lvl07Vars> ().CountRenoOk != 1) {
			GameObject.Find ("MushroomT1").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("MushroomT2").GetComponent<AudioSource> ().Play ();
		} else {
			GameObject.Find ("MushroomT2").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("MushroomT3").GetComponent<AudioSource> ().Play ();
		}
		GameObject.Find ("BoxGifts").GetComponent<Lvl07Vars> ().CountMikuOk = 1;
		textomiku.text = "Miku Xmas Complete";
		Destroy(GameObject.Find ("BoxXmasCap2"));
	}
		
	void OnTriggerEnter(Collider other) {

		if (other.gameObject.tag == "Player") {
		
			// swt is never reset, so this branch runs at most once per component.
			if (!swt && name == "BoxXmasCap2") {
				GameObject.Find("Boxs").GetComponent<AudioSource>().Play();
				swt = true;
				GameObject.Find("Pillar01_tech").GetComponent<ParticleSystem>().Play();
				GameObject.Find("SubPillar01_tech_deco").GetComponent<ParticleSystem>().Play();

				StartCoroutine (ChangeOutfit());
			
			} else if (name == "BoxReno2") {
				GameObject.Find("Boxs").GetComponent<AudioSource>().Play();
				Destroy(GameObject.Find ("RenoFood"));
				Destroy(GameObject.Find ("Dish01_M"));
				Destroy(GameObject.Find ("BoxReno2"));
				GameObject.Find ("RenoFood2").GetComponent<MeshRenderer> ().enabled = true;
				GameObject.Find ("Dish02_M").GetComponent<MeshRenderer> ().enabled = true;

				if (GameObject.Find ("BoxGifts").GetComponent<Lvl07Vars> ().CountMikuOk != 1) {
					GameObject.Find ("MushroomT1").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("MushroomT2").GetComponent<AudioSource> ().Play ();
				} else {
					GameObject.Find ("MushroomT2").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("MushroomT3").GetComponent<AudioSource> ().Play ();
				}
					
				GameObject.Find ("RenoTrineo").GetComponent<Animation> ().CrossFade ("idle1_");

					
				GameObject.Find ("BoxGifts").GetComponent<Lvl07Vars> ().CountRenoOk=1;

				textoreno.text = "Feed to Dancer Complete";
			
			} else if (name == "BoxAchiv2") {
			
				GameObject.Find("Boxs").GetComponent<AudioSource>().Play();
				GameObject.Find ("BoxGifts").GetComponent<Lvl07Vars> ().CountChibiOk=1;

				// A load that throws is treated as 0, meaning the achievement is not yet earned.
				try{
					swch=Load.LoadFloat("ach12");
				}catch{
					swch=0;
				}
			
				// Both branches remove the same objects; only the first-time path saves ach12 and
				// opens the achievement window.
				if (swch != 1) {
					Save.SaveFloat("ach12",1);
					WindowsManager.AddWindow(ach12Tex,170,7);
					Destroy(GameObject.Find ("ID31"));
					Destroy(GameObject.Find ("ID25"));
					Destroy(GameObject.Find ("ID37"));
					Destroy(GameObject.Find ("ID38"));

					Destroy(GameObject.Find ("BoxAchiv2"));

				} else {
					Destroy(GameObject.Find ("ID31"));
					Destroy(GameObject.Find ("ID25"));
					Destroy(GameObject.Find ("ID37"));
					Destroy(GameObject.Find ("ID38"));
					Destroy(GameObject.Find ("BoxAchiv2"));
				}
			}
		}
	}
}

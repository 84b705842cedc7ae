/*
 * Handles pickup of ten gift boxes named BoxGift01 to BoxGift10. When a Player-tagged collider
 * enters, it reveals the matching marker, plays the sound on the vars object, raises the counter
 * kept there and refreshes the UI text. The tenth pickup starts the completion effects, swaps the
 * music and shows the finished message.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl07GetPresents : MonoBehaviour {

	public GameObject vars;
	public Text textopresents;

	void OnTriggerEnter(Collider other) {
		
		if (other.gameObject.tag == "Player") {
		
			// An object with any other name ignores the trigger entirely.
			if (name == "BoxGift01" || name=="BoxGift02" || name=="BoxGift03" || name=="BoxGift04" || name=="BoxGift05" || name=="BoxGift06" 
				|| name=="BoxGift07" || name=="BoxGift08" || name=="BoxGift09" || name=="BoxGift10") {
				
				// The marker is found by name: BoxGift03 reveals TBoxGift03.
				GameObject.Find("T" + name).GetComponent<MeshRenderer>().enabled=true;
				vars.GetComponent<AudioSource>().Play ();
				vars.GetComponent<Lvl07Vars>().CountPresents=vars.GetComponent<Lvl07Vars>().CountPresents + 1;
				textopresents.text = "Xmas Presents " + vars.GetComponent<Lvl07Vars>().CountPresents.ToString() + " of 10";
				
				// The count reaches 10 on the last box; Lvl07MoveTrineo checks the same count
				// before the sleigh can start.
				if (vars.GetComponent<Lvl07Vars>().CountPresents>=10) {
					GameObject.Find("Sparkles01").GetComponent<ParticleSystem>().Play();
					GameObject.Find("Sparkles02").GetComponent<ParticleSystem>().Play();
					GameObject.Find("MainCamera").GetComponent<AudioSource>().Stop();
					GameObject.Find("MushroomT1").GetComponent<AudioSource>().Play();

					GameObject.Find("TPlano01").GetComponent<MeshRenderer>().enabled=true;
					GameObject.Find("TPlano02").GetComponent<MeshRenderer>().enabled=true;
					GameObject.Find("TPlano03").GetComponent<MeshRenderer>().enabled=true;
					GameObject.Find("TPlano04").GetComponent<MeshRenderer>().enabled=true;

					GameObject.Find("SparklesBlue01").GetComponent<ParticleSystem>().Play();
					GameObject.Find("SparklesBlue02").GetComponent<ParticleSystem>().Play();
					GameObject.Find("SparklesBlue03").GetComponent<ParticleSystem>().Play();
					GameObject.Find("SparklesBlue04").GetComponent<ParticleSystem>().Play();

					textopresents.text = "Xmas Presents Complete";
					}

				// Destroying the box keeps it from being counted twice.
				Destroy(this.gameObject);

			}
		}
	}
}

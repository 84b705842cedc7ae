/*
 * A pad in an ordered stepping puzzle. Several instances share one progress string held on the
 * Lvl02DoReMiLetras component of `doremi`, and a pad extends it only if its own name is the next
 * one expected. The order is TNote04, 01, 05, 06, 02, 07, 03, which builds "F", "FC" and so on up
 * to "FCGADBE". A wrong pad calls NotesClear to reset everything, and the last correct pad reveals
 * the bridge and sets swagain to 2. Once solved, entering a pad just plays its sound and recolours
 * its 3D partner at random.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


public class Lvl02DoReMiTrig : MonoBehaviour {

	public GameObject doremi;
	/// <summary>
	/// Set to 2 here on solving and read by Lvl02Micro, which later sets TNote03's copy to 1. Only
	/// the final step writes it, so only TNote03's value changes in this file.
	/// </summary>
	public int swagain;
	private float stat;


	// Use this for initialization
	void Start () {
		try {
		// If the load throws, the puzzle is treated as unsolved (0).
		stat=Load.LoadFloat("Lvl02Puzzle02");
		}catch{
		stat=0;
		}
		// A saved 1 restores the solved look: all 3D notes in their hit colour and the bridge
		// visible and walkable.
		if(stat==1){
			GameObject.Find("3DTNote01").GetComponent<Renderer>().material.color=new Color32(255, 255, 255, 0);
			GameObject.Find("3DTNote02").GetComponent<Renderer>().material.color=new Color32(255, 255, 255, 0);
			GameObject.Find("3DTNote03").GetComponent<Renderer>().material.color=new Color32(255, 255, 255, 0);
			GameObject.Find("3DTNote04").GetComponent<Renderer>().material.color=new Color32(255, 255, 255, 0);
			GameObject.Find("3DTNote05").GetComponent<Renderer>().material.color=new Color32(255, 255, 255, 0);
			GameObject.Find("3DTNote06").GetComponent<Renderer>().material.color=new Color32(255, 255, 255, 0);
			GameObject.Find("3DTNote07").GetComponent<Renderer>().material.color=new Color32(255, 255, 255, 0);
			GameObject.Find("Bridge").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find("Bridge2").GetComponent<MeshCollider> ().enabled = true;
			// Writing the full answer makes OnTriggerEnter take its solved branch and makes
			// NotesClear do nothing.
			doremi.GetComponent<Lvl02DoReMiLetras>().doremi="FCGADBE";
		}
	
	}

	/// <summary>
	/// Started on solving; clears the praise subtitle 3 seconds later.
	/// </summary>
	IEnumerator BorrarNice() {
		yield return new WaitForSeconds (3);
		GameObject.Find ("Subtitulos").GetComponent<Text> ().text = "";
	}

	public void NotesClear () {
		// Does nothing once solved, so a finished puzzle can't be reset.
		if(doremi.GetComponent<Lvl02DoReMiLetras>().doremi!="FCGADBE"){
			GameObject.Find("3DTNote01").GetComponent<Renderer>().material.color=new Color32(0, 0, 0, 0);
			GameObject.Find("3DTNote02").GetComponent<Renderer>().material.color=new Color32(0, 0, 0, 0);
			GameObject.Find("3DTNote03").GetComponent<Renderer>().material.color=new Color32(0, 0, 0, 0);
			GameObject.Find("3DTNote04").GetComponent<Renderer>().material.color=new Color32(0, 0, 0, 0);
			GameObject.Find("3DTNote05").GetComponent<Renderer>().material.color=new Color32(0, 0, 0, 0);
			GameObject.Find("3DTNote06").GetComponent<Renderer>().material.color=new Color32(0, 0, 0, 0);
			GameObject.Find("3DTNote07").GetComponent<Renderer>().material.color=new Color32(0, 0, 0, 0);

			GameObject.Find("TNote01").GetComponent<Renderer>().material.color=Color.white;
			GameObject.Find("TNote02").GetComponent<Renderer>().material.color=Color.white;
			GameObject.Find("TNote03").GetComponent<Renderer>().material.color=Color.white;
			GameObject.Find("TNote04").GetComponent<Renderer>().material.color=Color.white;
			GameObject.Find("TNote05").GetComponent<Renderer>().material.color=Color.white;
			GameObject.Find("TNote06").GetComponent<Renderer>().material.color=Color.white;
			GameObject.Find("TNote07").GetComponent<Renderer>().material.color=Color.white;
			// Progress returns to empty, so only TNote04 can start a new run.
			doremi.GetComponent<Lvl02DoReMiLetras>().doremi="";
			// The guard keeps repeated misses from restarting a reset sound that is already
			// playing.
			if(!GameObject.Find("Switchs").GetComponent<AudioSource>().isPlaying){
				GameObject.Find("Switchs").GetComponent<AudioSource>().Play();
			}
		 }
	}

	void OnTriggerEnter(Collider other){
		if(doremi.GetComponent<Lvl02DoReMiLetras>().doremi!="FCGADBE"){
		// The pad sound plays for every player entry, right or wrong.
		if(other.gameObject.tag=="Player"){
			GetComponent<AudioSource>().Play();
				// Each branch needs both this pad's name and the exact current prefix. At "FC",
				// TNote05 gives "FCG", but TNote06 falls to the final else and resets. Stepping
				// again on TNote04 at "F" also resets, because its branch needs an empty string.
				if(this.name=="TNote04" && doremi.GetComponent<Lvl02DoReMiLetras>().doremi==""){
					// Each pad TNoteNN has a partner named "3D" plus its name, lit here as the
					// step is accepted.
					GameObject.Find("3D"+this.name).GetComponent<Renderer>().material.color=new Color32(255, 255, 255, 0);
					doremi.GetComponent<Lvl02DoReMiLetras>().doremi="F";
					GetComponent<Renderer> ().material.color = Color.yellow;
				}else if(this.name=="TNote01" && doremi.GetComponent<Lvl02DoReMiLetras>().doremi=="F"){
					GameObject.Find("3D"+this.name).GetComponent<Renderer>().material.color=new Color32(255, 255, 255, 0);
					doremi.GetComponent<Lvl02DoReMiLetras>().doremi="FC";
					GetComponent<Renderer> ().material.color = Color.yellow;
				}else if(this.name=="TNote05" && doremi.GetComponent<Lvl02DoReMiLetras>().doremi=="FC"){
					GameObject.Find("3D"+this.name).GetComponent<Renderer>().material.color=new Color32(255, 255, 255, 0);
					doremi.GetComponent<Lvl02DoReMiLetras>().doremi="FCG";
					GetComponent<Renderer> ().material.color = Color.yellow;
				}else if(this.name=="TNote06" && doremi.GetComponent<Lvl02DoReMiLetras>().doremi=="FCG"){
					GameObject.Find("3D"+this.name).GetComponent<Renderer>().material.color=new Color32(255, 255, 255, 0);
					doremi.GetComponent<Lvl02DoReMiLetras>().doremi="FCGA";
					GetComponent<Renderer> ().material.color = Color.yellow;
				}else if(this.name=="TNote02" && doremi.GetComponent<Lvl02DoReMiLetras>().doremi=="FCGA"){
					GameObject.Find("3D"+this.name).GetComponent<Renderer>().material.color=new Color32(255, 255, 255, 0);
					doremi.GetComponent<Lvl02DoReMiLetras>().doremi="FCGAD";
					GetComponent<Renderer> ().material.color = Color.yellow;
				}else if(this.name=="TNote07" && doremi.GetComponent<Lvl02DoReMiLetras>().doremi=="FCGAD"){
					GameObject.Find("3D"+this.name).GetComponent<Renderer>().material.color=new Color32(255, 255, 255, 0);
					doremi.GetComponent<Lvl02DoReMiLetras>().doremi="FCGADB";
					GetComponent<Renderer> ().material.color = Color.yellow;
				}else if(this.name=="TNote03" && doremi.GetComponent<Lvl02DoReMiLetras>().doremi=="FCGADB"){
					GameObject.Find("3D"+this.name).GetComponent<Renderer>().material.color=new Color32(255, 255, 255, 0);
					doremi.GetComponent<Lvl02DoReMiLetras>().doremi="FCGADBE";
					GetComponent<Renderer> ().material.color = Color.yellow;
					GameObject.Find("Bridge").GetComponent<MeshRenderer> ().enabled = true;
					GameObject.Find("Bridge2").GetComponent<MeshCollider> ().enabled = true;
					GameObject.Find("Tarima").GetComponent<AudioSource>().Play();
					GameObject.Find("Subtitulos").GetComponent<Text> ().text = "Great, that's the spirit";
					StartCoroutine (BorrarNice());
					// A value of 2 lets Lvl02Micro's trigger start its show for any collider,
					// without the Player check.
					swagain=2;
				}else{
					// Any out-of-order entry, including re-entering the pad just lit, clears all
					// progress.
					NotesClear();
				}
		}
	  }else{
		// The solved branch has no tag check, so any collider entering plays the sound and gives
		// the 3D partner a new random colour.
		GetComponent<AudioSource>().Play();
		GameObject.Find("3D"+this.name).GetComponent<Renderer>().material.color=new Color(Random.value, Random.value, Random.value);
		}
	}
}

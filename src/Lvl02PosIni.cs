using UnityEngine;

/// <summary>
/// When the player enters, restores MikuPos from the "MikuPos" save and plays the MikuCaeNo sound.
/// </summary>
public class Lvl02PosIni : MonoBehaviour {

	public GameObject	MikuPos;

	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag=="Player"){
			Load.LoadPos("MikuPos",MikuPos);
			GameObject.Find ("MikuCaeNo").GetComponent<AudioSource>().Play();
		}
	}
}

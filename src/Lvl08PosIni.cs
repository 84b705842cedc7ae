using UnityEngine;

public class Lvl08PosIni : MonoBehaviour
{

	GameObject MikuPos;
	
	// Use this for initialization
	void Start () 
	{
		MikuPos = GameObject.Find("miku");
	}

	void OnTriggerEnter(Collider other){
		
		if(other.gameObject.tag == "Player")
		{
			// A hidden PNube01 sends the player back to "MikuPos". A visible one sends the player
			// to "MikuPos2".
			if(GameObject.Find("PNube01").GetComponent<MeshRenderer>().enabled == false){
			Load.LoadPos ("MikuPos", MikuPos);
			}
			else{
				Load.LoadPos("MikuPos2", MikuPos);
			}
			GameObject.Find ("MikuCaeNo").GetComponent<AudioSource> ().Play ();
		}
		
	}

}

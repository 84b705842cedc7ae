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
			// Hidden PNube01 or visible, the player goes back to the last checkpoint, "MikuPos";
			// the checkpoints of the cloud phase (Partitura23, 24) save it too.
			if(GameObject.Find("PNube01").GetComponent<MeshRenderer>().enabled == false){
			Load.LoadPos ("MikuPos", MikuPos);
			}
			else{
				Load.LoadPos("MikuPos", MikuPos);
			}
			GameObject.Find ("MikuCaeNo").GetComponent<AudioSource> ().Play ();
		}
		
	}

}

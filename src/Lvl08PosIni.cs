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
			// Before and after the clouds (PNube01) show, the player goes back to the last
			// checkpoint, "MikuPos"; the checkpoints of the cloud phase (Partitura23, 24) save it too.
			Load.LoadPos ("MikuPos", MikuPos);
			GameObject.Find ("MikuCaeNo").GetComponent<AudioSource> ().Play ();
		}
		
	}

}

/*
 * Saves the position of the "miku" object under "MikuPos" whenever a Player enters this trigger,
 * but only on an object named CubeTBridge.
 */
using UnityEngine;

public class Lvl03SaveBridge : MonoBehaviour
{

	GameObject MikuPos;
	
	// Use this for initialization
	void Start () 
	{
		MikuPos = GameObject.Find("miku");
	}

	void OnTriggerEnter(Collider other){
		
		if(name == "CubeTBridge" && other.gameObject.tag == "Player")
		{
			Save.SavePos ("MikuPos", MikuPos);
		}
		
	}

}

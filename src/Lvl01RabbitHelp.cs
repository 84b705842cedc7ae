/*
 * The first Player-tagged collider to enter this trigger starts conehelp's hoMove movement and
 * sound; conehelps then blocks any repeat.
 */
using UnityEngine;

public class Lvl01RabbitHelp : MonoBehaviour
{

	public GameObject conehelp;
	int conehelps;

	// Use this for initialization
	void Start () 
	{
		conehelps = 0;
	}

	void OnTriggerEnter(Collider other){
		
		if(other.gameObject.tag == "Player" && conehelps == 0)
			
		{
			conehelp.GetComponent<hoMove>().StartMove();
			conehelp.GetComponent<AudioSource>().Play();
			conehelps = 1;
		}
		
	}

	
}

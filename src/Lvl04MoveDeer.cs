/*
 * Drives the deer through a small state machine in swdeer: 0 idle, 1 running, 2 paused, 3 stopped.
 * A Player touch starts or resumes it, with its sound, for 4 seconds; RunDeer then pauses it. A
 * Balas hit while it is paused stops it for good.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lvl04MoveDeer : MonoBehaviour {
	public float swdeer;
	
	   IEnumerator RunDeer()
    {
			yield return new WaitForSeconds(4);
			GameObject.Find("deer").GetComponent<AudioSource>().Stop();
			GameObject.Find("deer").GetComponent<hoMove>().Pause();
			swdeer = 2;
    }
		void OnTriggerEnter(Collider other)
		{	
		if(other.gameObject.tag== "Player")
		{
			if(swdeer== 0)
				{
					GameObject.Find("deer").GetComponent<hoMove>().StartMove();
					swdeer = 1;
					GameObject.Find("deer").GetComponent<AudioSource>().Play();
					StartCoroutine(RunDeer ());
				}
				else
					if(swdeer==2)
					{
					GameObject.Find("deer").GetComponent<hoMove>().Resume();
					swdeer = 1;
					GameObject.Find("deer").GetComponent<AudioSource>().Play();
					StartCoroutine(RunDeer ());
					}
		}
		else
		{
			if(other.gameObject.tag== "Balas")
					{	
						if(swdeer== 2)
							{	
							// Disabling this collider and setting state 3, which no branch
							// handles, ends all further reactions.
							GameObject.Find("PlaneTrigDeer01").GetComponent<BoxCollider>().enabled = false;
							GameObject.Find("deer").GetComponent<hoMove>().Stop();
							GameObject.Find("deer").GetComponent<AudioSource>().Stop();
							swdeer = 3;
						}
					}
			
		}
		}
}

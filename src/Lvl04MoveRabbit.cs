/*
 * A Player touch starts, and later resumes, the rabbit's movement. RunRabbit pauses it 4 seconds
 * later and sets swcone to 2 so the next touch resumes it; touches while it runs (state 1) are
 * ignored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lvl04MoveRabbit : MonoBehaviour {
		private float swcone;

		IEnumerator RunRabbit()
    {
			yield return new WaitForSeconds(4);
			GameObject.Find("rabbit").GetComponent<hoMove>().Pause();
			swcone = 2;
    }
		void OnTriggerEnter(Collider other)
	{	if(other.gameObject.tag== "Player")
		{
			if(swcone== 0)
				{
					GameObject.Find("rabbit").GetComponent<hoMove>().StartMove();
					swcone = 1;
					StartCoroutine(RunRabbit ());
				}
				else
					if(swcone==2)
					{
					GameObject.Find("rabbit").GetComponent<hoMove>().Resume();
					swcone = 1;
					StartCoroutine(RunRabbit ());
					}
		}
	}
}

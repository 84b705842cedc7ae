/*
 * Starts the movement of the object named bearSon when MoveBear runs.
 */
using UnityEngine;

public class Lvl04MueveBearSon : MonoBehaviour {
	
	void MoveBear()
	{
	GameObject.Find("bearSon").GetComponent<hoMove>().StartMove();
	}
}

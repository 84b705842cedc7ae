/*
 * Starts the movement of the object named bear when MoveBearFather runs.
 */
using UnityEngine;

public class Lvl04MueveBearFather : MonoBehaviour {
	
	void MoveBearFather()
	{
	GameObject.Find("bear").GetComponent<hoMove>().StartMove();
	}
}

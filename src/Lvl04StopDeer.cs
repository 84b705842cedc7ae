/*
 * Declares one StopDeer method with an empty body; it does nothing.
 */
using UnityEngine;

public class Lvl04StopDeer : MonoBehaviour {

	void StopDeer()
	{
	
	}
}

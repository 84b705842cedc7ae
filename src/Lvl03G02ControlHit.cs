/*
 * On every physics step, a body below y -2.65705 goes back to a fixed point just above that line,
 * and Game02Cylinder001 is made non-kinematic.
 */
using UnityEngine;

public class Lvl03G02ControlHit : MonoBehaviour {

	void FixedUpdate () {
	if(GetComponent<Rigidbody>().transform.position.y < -2.65705){
			GetComponent<Rigidbody>().transform.position = new Vector3(-254.6218f,-2.657049f,136.4674f);
			GameObject.Find("Game02Cylinder001").GetComponent<Rigidbody>().isKinematic = false;
		}
	}
}

/*
 * Moves one unit along local -z each frame, not per second, plays the Fish sound once at z 7 or
 * below, and is destroyed after 50 seconds.
 */
using UnityEngine;

public class Lvl06MoveFish : MonoBehaviour {
	bool swf;
	void Start () {
		Destroy(gameObject, 50);
	}
	// Update is called once per frame
	void Update () {
		transform.Translate(Time.deltaTime*0, 0, -1);
		if(transform.position.z <= 7.0f && swf == false)
		{
			swf = true;
			GameObject.Find("Fish").GetComponent<AudioSource>().Play();
		}
	}
}

/*
 * While swwh is set, raises the object 0.1 units per frame until y passes -2.5. During the rise it
 * plays its audio once and keeps buble's particles running. Afterwards it stops them and disables
 * itself until Lvl06SwithWhale re-enables it.
 */
using UnityEngine;

public class Lvl06MoveWhale : MonoBehaviour {
	public bool swwh;
	public GameObject whalet;
	public GameObject buble;
	
	bool snd;
	void Start () 
	{
		snd = false;
	}
	void Update () 
	{
		if (swwh == true) 
		{
			if (transform.position.y <= -2.5f) 
			{
				if (snd == false) {
					gameObject.GetComponent<AudioSource> ().Play ();
					snd = true;
				}
				if (buble.GetComponent<ParticleSystem>().isPlaying == false) 
				{
					buble.GetComponent<ParticleSystem>().Play();
				}
				transform.Translate (Time.deltaTime * 0, 0.1f, 0);
			} 
			else 
			{
				buble.GetComponent<ParticleSystem>().Stop();
				swwh = false;
				enabled = false;
			}
		}
	}
}

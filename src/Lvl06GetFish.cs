/*
 * Grants achievement ach11 on touch: it saves the flag, queues a notice window, plays a sound and
 * removes FishAchiv and Cube1 three seconds later. On load, a saved 1 removes both objects at
 * once.
 */
using UnityEngine;
using System.Collections;

public class Lvl06GetFish : MonoBehaviour {
	public AudioSource audiochi;
	public Texture ach11Tex;//TEXTURA DEL WPS DE AVISO DE ACHIVEMENTS
	private float swch;
	void Start() 
	{
		try 
		{
			swch = Load.LoadFloat ("ach11");
		}
		catch
		{
			// Any exception from loading counts as not earned.
			swch = 0.0f;
		}
		if (swch == 1.0f) 
			{
				Destroy (GameObject.Find ("FishAchiv"));
				Destroy (GameObject.Find ("Cube1"));
			}
	}
	void OnTriggerEnter(Collider other) 
	{ 
		if(other.gameObject.tag == "Player" )
		{
			Save.SaveFloat("ach11",1);
			WindowsManager.AddWindow(ach11Tex, 170f, 7f);
			audiochi.Play();
			StartCoroutine(Chibi());
		}
	}
	IEnumerator Chibi() 
	{
		// Shifts FishAchiv by 100 on each axis at once, before the wait and the destroy.
		GameObject.Find ("FishAchiv").transform.Translate(100, 100, 100);
		yield return new WaitForSeconds(3);
		Destroy (GameObject.Find ("Cube1"));
		Destroy (GameObject.Find ("FishAchiv"));
	}
}

/*
 * Touching the pumpkin saves and announces achievement ach13. If ach13 was already saved as 1, the
 * pumpkin is removed at start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Lvl08GetPumpkin : MonoBehaviour {

	public AudioSource audiochi;
	
	public Texture ach13Tex;
	private float swch;

	void Start () {
		try{
			swch=Load.LoadFloat("ach13");
		}catch{
			swch=0;
		}
		if (swch == 1) {Destroy (GameObject.Find ("Pumpkin01"));}
	}

	void OnTriggerEnter(Collider other) {

		if (other.gameObject.tag == "Player") {
			Save.SaveFloat("ach13",1);	
			WindowsManager.AddWindow(ach13Tex,170,7);

			audiochi.Play();
			GameObject.Find ("Subtitulos").GetComponent<Text> ().text = "Well, very nice";	
			StartCoroutine (Chibi());
		}
	}
	
	IEnumerator Chibi() {
		// Moving the pumpkin far away hides it at once, while the subtitle stays up for 3 seconds
		// before the pumpkin is destroyed.
		GameObject.Find ("Pumpkin01").transform.Translate (100, 100, 100);
		yield return new WaitForSeconds (3);
		GameObject.Find ("Subtitulos").GetComponent<Text>().text = string.Empty;
		Destroy (GameObject.Find ("Pumpkin01"));
	}
}

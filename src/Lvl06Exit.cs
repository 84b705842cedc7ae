/*
 * When the player enters, stops the Escenario3 music, plays Puente01 and shows a credit subtitle.
 * It acts only while exitw on trig's Lvl06SwithWhale is 0 and Puente01 is silent, and it sets
 * exitw to 1, so entries are ignored while exitw stays 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Lvl06Exit : MonoBehaviour {
	public GameObject trig;
	void OnTriggerEnter(Collider other) 
	{ 
		if(other.gameObject.tag == "Player" && trig.GetComponent<Lvl06SwithWhale>().exitw == 0.0f && GameObject.Find("Puente01").gameObject.GetComponent<AudioSource>().isPlaying == false)
		{
			GameObject.Find("Escenario3").gameObject.GetComponent<AudioSource>().Stop();
			GameObject.Find("Puente01").gameObject.GetComponent<AudioSource>().Play();
			trig.GetComponent<Lvl06SwithWhale>().exitw = 1.0f;
			GameObject.Find("Subtitulos").GetComponent<Text>().text = "Music: Deep Sea Girl © Producer Yuuyu";
			StartCoroutine(BorrarSubs());
		}
	}
	/// <summary>
	/// Clears the subtitle after four seconds, even if other text was written there in the
	/// meantime.
	/// </summary>
	IEnumerator BorrarSubs() 
	{
		yield return new WaitForSeconds(4);
		GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;
	}
}

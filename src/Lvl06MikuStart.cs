/*
 * At scene start, restores or records Miku's position, then runs a two-second greeting with a
 * "Go!!!" subtitle. A PosiCheck value of 11 means a position was saved earlier, so MikuPos is
 * loaded. Otherwise the current position is saved and PosiCheck is set to 11.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Lvl06MikuStart : MonoBehaviour {
	public GameObject MikuPos;
	public GameObject Mcam2;
	Animator anim;
	float swp;
	public AudioSource ready;

	IEnumerator MyMethod() 
	{
		anim.SetBool("Saludar", true); 
		ready.Play();
		GameObject.Find("Subtitulos").GetComponent<Text>().text = "Go!!!";
		yield return new WaitForSeconds(2);
		anim.SetBool("Saludar", false);
		GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;
	}
	void Start() 
	{
		anim = GameObject.Find ("miku").GetComponent<Animator>();
		try 
		{
			swp = Load.LoadFloat ("PosiCheck");
		}
		catch
		{
			// Any load exception counts as no saved position.
			swp = 0.0f;
		}
		if (swp == 11.0f) {
			Load.LoadPos ("MikuPos", MikuPos);
		} else 
		{
			Save.SavePos ("MikuPos", MikuPos);
			Save.SaveFloat ("PosiCheck", 11.0f);
		}
		StartCoroutine(MyMethod());
		
	}
		
}

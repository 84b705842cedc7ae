using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Puts Miku at the saved checkpoint (PosiCheck 9) or saves where she starts, and greets the
/// player with "Go!!!".
/// </summary>
public class Lvl04MikuStart : MonoBehaviour {
	public GameObject MikuPos;
	public GameObject Mcam2;
	private Animator anim;
	private float swp;
	public AudioSource ready ;

	IEnumerator MyMethod()
	{
			anim.SetBool("Saludar",true);
			ready.Play ();
			GameObject.Find("Subtitulos").GetComponent<Text>().text= "Go!!!";

	    yield return new WaitForSeconds(2);

			anim.SetBool("Saludar",false);
			GameObject.Find("Subtitulos").GetComponent<Text>().text= string.Empty;
	}
	void Start () {
			// A scene object named "miku" with an Animator must exist, or the greeting fails.
			anim= GameObject.Find("miku").GetComponent<Animator>();
			try 
				{
					swp = Load.LoadFloat("PosiCheck");
				}
					catch 
						{
						swp = 0;
						}
				// A PosiCheck value of 9 restores a saved position; otherwise the current position
				// is saved and PosiCheck is set to 9.
				if (swp==9)
					{
					Load.LoadPos ("MikuPos",MikuPos);
					}
					else
						{
						Save.SavePos ("MikuPos", MikuPos);
						Save.SaveFloat ("PosiCheck",9 );
						}

				StartCoroutine(MyMethod());
	}
}

/*
 * At scene start this looks up the "miku" Animator, plays a two-second "Go!!!" greeting with the
 * ready sound, and saves MikuPos under "MikuPosT" as the first entry for that key.
 */
using UnityEngine;
using System.Collections;

public class LvlTrainingMikuStart : MonoBehaviour 
{

	//---------------------------------------------------

	public GameObject MikuPos;

	//---------------------------------------------------


	Animator anim;//----------- Animacion


	//---------

	IEnumerator MyMethod()
	{
		anim.SetBool ("Saludar", true);
		ready.Play ();
		GameObject.Find ("Subtitulos").GetComponent<UnityEngine.UI.Text> ().text = "Go!!!";

		yield return new WaitForSeconds(2);

		anim.SetBool ("Saludar", false);
		GameObject.Find ("Subtitulos").GetComponent<UnityEngine.UI.Text> ().text = string.Empty;
		
	}//-----------0 IEnumerator

	public AudioSource ready;

	//-------------------------------------------------

	void Start () 
	{
		// anim must be set before StartCoroutine, because the coroutine runs up to its first yield
		// at once and uses anim.
		anim = GameObject.Find ("miku").GetComponent<Animator>();
		
		StartCoroutine(MyMethod());
		Save.SavePos ("MikuPosT", MikuPos);
	}



}

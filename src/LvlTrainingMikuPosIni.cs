/*
 * Touching this trigger hands MikuPos to Load.LoadPos with the "MikuPosT" key that the checkpoints
 * save under, plays a fall sound and counts attempts.
 */
using UnityEngine;
using System.Collections;

public class LvlTrainingMikuPosIni : MonoBehaviour 
{
	//--------------------------

	public GameObject MikuPos;
	
	float swp;

	//------------------------
	
	Animator animlook;

	//----------------------------------------

	public int intentos;

	//------------------------

	void Start () 
	{
		intentos = 0;
	}

	//----------------

	void OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.tag == "Player") 
		{
			Load.LoadPos("MikuPosT",MikuPos);
			
			if(intentos <= 10)
			{
				GameObject.Find ("MikuCaeNo").GetComponent<AudioSource>().Play();
				
			}//---------- Sound

			intentos++;

			// Counting from zero, the tenth entry brings intentos to 10 here. It then plays the
			// Roceta sound with a subtitle that clears after three seconds, and the count starts
			// again.
			if(intentos >= 10)
			{
				GameObject.Find ("Roceta").GetComponent<AudioSource>().Play();//---------------------- Sound
				GameObject.Find("Subtitulos").GetComponent<UnityEngine.UI.Text>().text = "Not enough, let's try this again";
				StartCoroutine(BorrarTexto());
				intentos = 0;
			}

		}



	}//---------------------------------------







	IEnumerator BorrarTexto()
	{
		yield return new WaitForSeconds(3);
		GameObject.Find ("Subtitulos").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
	}



	//------------------------

}

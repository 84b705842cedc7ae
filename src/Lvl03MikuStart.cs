using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Lvl03MikuStart : MonoBehaviour
{
	public GameObject MikuPos;
	public GameObject Mcam2;
	private Animator anim;
	private float swp;
	public AudioSource ready;

	IEnumerator MyMethod(){
		anim.SetBool("Saludar",true);
		ready.Play();
		GameObject.Find("Subtitulos").GetComponent<Text>().text = "Go!!!";
		yield return new WaitForSeconds (2f);
		anim.SetBool("Saludar",false);
		GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;
	}
	
	void  Start (){
		anim = GameObject.Find("miku").GetComponent<Animator>();
		try{
			// A missing or unreadable value counts as a fresh arrival.
			swp = Load.LoadFloat("PosiCheck");
		}
		catch
		{
			swp = 0;
		}
		// 7 or 8 means a saved position exists, so the character and camera are restored;
		// otherwise the start positions are saved and marked with 7.
		if(swp == 7f || swp == 8f){
			Load.LoadPos("MikuPos",MikuPos);
  			Load.LoadPos("CamPos", Mcam2);
		}else{
			Save.SavePos("MikuPos",MikuPos);
			Save.SavePos("CamPos", Mcam2);
			Save.SaveFloat( "PosiCheck", 7f );
		}
		StartCoroutine (MyMethod());
		}
}

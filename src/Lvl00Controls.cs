/*
 * Runs a one-time controls tutorial, or skips straight to the on-screen controls. Start shows the
 * tutorial only when the saved "Tuto" and "Diva" are both 0, and it saves Tuto = 1 at once so the
 * tutorial never repeats. The tutorial is a chain of coroutines, each starting the next. The hints
 * appear in the order Btn01, Btn03, Btn04, Btn02, Btn05, each staying on for 7 s with 7 s gaps. At
 * the end the touch controls are shown and PlaneTuto0 is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lvl00Controls : MonoBehaviour
{

	public GameObject Btn01;
	public GameObject Btn02;
	public GameObject Btn03;
	public GameObject Btn04;
	public GameObject Btn05;
	public GameObject Btn06;
	
	public GameObject LeftS;
	public GameObject RightS;

	float swp;
	float diva;

	/// <summary>
	/// Timeline from Start: Btn01 on at 3 s, off at 10 s; Btn03 on at 17 s, off at 24 s; Btn04 on
	/// at 31 s, off at 38 s; Btn02 on at 45 s, off at 52 s; Btn05 on at 59 s, off at 66 s.
	/// </summary>
	IEnumerator LeftStick()
	{
		yield return new WaitForSeconds (3);

		Btn01.GetComponent<Canvas> ().enabled = true;
		LeftS.GetComponent<Canvas> ().enabled = true;
		
		StartCoroutine(BorrarMsg01());

	}

	IEnumerator LeftStick2()
	{
		yield return new WaitForSeconds (7);

			Btn03.GetComponent<Canvas> ().enabled = true;

		StartCoroutine(BorrarMsg02());
	
	}
	
	IEnumerator LeftStick3()
	{
		yield return new WaitForSeconds (7);

			Btn04.GetComponent<Canvas> ().enabled = true;

		StartCoroutine(BorrarMsg03());
		
	}

	IEnumerator RightStick1()
	{
		yield return new WaitForSeconds (7);
		
		Btn02.GetComponent<Canvas> ().enabled = true;
		RightS.GetComponent<Canvas> ().enabled = true;

		StartCoroutine(BorrarMsg04());
		
	}

	IEnumerator RightStick2()
	{
		yield return new WaitForSeconds (7);

			Btn05.GetComponent<Canvas> ().enabled = true;

		StartCoroutine(BorrarMsg06());

	}

	IEnumerator BorrarMsg01(){

		yield return new WaitForSeconds (7);

		Btn01.GetComponent<Canvas> ().enabled = false;
		StartCoroutine(LeftStick2());

	}

	IEnumerator BorrarMsg02(){
		
		yield return new WaitForSeconds (7);
		
		Btn03.GetComponent<Canvas> ().enabled = false;
		StartCoroutine(LeftStick3());
		
	}

	IEnumerator BorrarMsg03(){
		
		yield return new WaitForSeconds (7);
		
		Btn04.GetComponent<Canvas> ().enabled = false;
	    StartCoroutine(RightStick1());
		
	}

	IEnumerator BorrarMsg04(){
		
		yield return new WaitForSeconds (7);
		
		Btn02.GetComponent<Canvas> ().enabled = false;
		StartCoroutine(RightStick2());
		
	}

	IEnumerator BorrarMsg06(){
		
		yield return new WaitForSeconds (7);
		
		Btn05.GetComponent<Canvas> ().enabled = false;

		// Looked up by name at 66 s, so DualTouchMobileControls must still be active then, because
		// GameObject.Find skips inactive objects.
		GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled = true;
		Destroy(GameObject.Find("PlaneTuto0"));
	}
	
	// Use this for initialization
	void Start ()
	{
		swp = Load.LoadFloat ("Tuto");

		diva = Load.LoadFloat ("Diva");

		if (swp == 0 && diva == 0) 
		{
				
				StartCoroutine (LeftStick());
				// Saved as soon as the tutorial starts, so leaving the scene midway still marks it
				// as seen.
				Save.SaveFloat ("Tuto", 1);


		}

		else{

			// Skip path: shows the controls and both stick canvases at once, the same end state
			// the tutorial reaches at 66 s.
			GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled = true;
			LeftS.GetComponent<Canvas> ().enabled = true;
			RightS.GetComponent<Canvas> ().enabled = true;
			Destroy(GameObject.Find("PlaneTuto0"));

		}
	}

}

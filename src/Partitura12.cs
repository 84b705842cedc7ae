/*
 * Runs a pickup that, on Player entry, saves PartiCheck12, removes PuzzleRadar and starts a
 * coroutine. The coroutine increments Saveparti, shows a sheet window for totals 10 to 12, plays a
 * dance and two sounds, and destroys the pickup after three seconds. Start does the same removals
 * when the check was saved earlier.
 */
using UnityEngine;
using System.Collections;

public class Partitura12 : MonoBehaviour {
	float swp;
	int countparti;
	Animator anim;

	IEnumerator MyMethod()
	{
		try{
			countparti = Load.LoadInt("Saveparti");
		}
		catch{
			countparti = 0;
		}
		countparti += 1;
		switch(countparti)
		{
		case 10:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par10Tex, 170f, 7f);
			break;
		case 11:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par11Tex, 170f, 7f);
			break;
		case 12:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par12Tex, 170f, 7f);
			break;
		}
		Save.SaveInt("Saveparti", countparti);
		anim = GameObject.Find("miku").GetComponent<Animator>();
		anim.SetBool("DanceP", true);
		GameObject.Find("Partitura12").GetComponent<AudioSource>().Play();
		GameObject.Find("Partitura12").transform.Translate(100.0f, 100.0f, 100.0f);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3);
		anim.SetBool("DanceP", false);
		Destroy(GameObject.Find("Partitura12"));
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			Save.SaveFloat("PartiCheck12", 1);
			// PuzzleRadar is also destroyed in Start's restore path, so it is gone whether the
			// check was just earned or loaded.
			Destroy(GameObject.Find("PuzzleRadar"));
			StartCoroutine(MyMethod());
		}
	}

	void Start()
	{
		try
		{
			swp = Load.LoadFloat("PartiCheck12");
		}
		catch
		{
			swp = 0;
		}
		if(swp == 1)
		{
			Destroy(GameObject.Find("PuzzleRadar"));
			Destroy(GameObject.Find("Partitura12"));
		}
	}
}

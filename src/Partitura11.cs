/*
 * Runs a pickup that, when the Player enters its trigger, saves PartiCheck11 and starts a
 * coroutine. The coroutine advances the shared Saveparti counter, shows a sheet window for totals
 * 10 to 12, plays a dance and two sounds, and destroys the pickup three seconds later. Start
 * removes PariCube01 and the pickup when the check is already saved.
 */
using UnityEngine;
using System.Collections;

public class Partitura11 : MonoBehaviour {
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
		GameObject.Find("Partitura11").GetComponent<AudioSource>().Play();
		// Translate shifts the pickup, and its trigger with it, 100 units along each local axis
		// while the coroutine waits out the three seconds before destroying it.
		GameObject.Find("Partitura11").transform.Translate(100.0f, 100.0f, 100.0f);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3);
		anim.SetBool("DanceP", false);
		Destroy(GameObject.Find("Partitura11"));
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			Save.SaveFloat("PartiCheck11", 1);
			StartCoroutine(MyMethod());
		}
	}

	void Start()
	{
		try
		{
			swp = Load.LoadFloat("PartiCheck11");
		}
		catch
		{
			swp = 0;
		}
		if(swp == 1)
		{
			Destroy(GameObject.Find("PariCube01"));
			Destroy(GameObject.Find("Partitura11"));
		}
	}
}

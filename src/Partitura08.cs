/*
 * Runs one collectible pickup. When the Player enters its trigger, it saves PartiCheck08 and
 * Lvl03Game01. A coroutine then advances the shared Saveparti counter, shows a sheet window, plays
 * two sounds and a three-second dance, and may enable the TPisoTrain2 collider before destroying
 * the pickup. Start reads the saved check so that a pickup taken in an earlier session is removed
 * on load.
 */
using UnityEngine;
using System.Collections;

public class Partitura08 : MonoBehaviour {
	float swp;
	float nextlvl;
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
		// The counter is shared with the other pickup scripts: a stored 6 becomes 7 and shows
		// Par7Tex, while a total outside 7 to 9 shows no window but is still saved.
		countparti += 1;
		switch(countparti)
		{
		case 7:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par7Tex, 170f, 7f);
			break;
		case 8:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par8Tex, 170f, 7f);
			break;
		case 9:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par9Tex, 170f, 7f);
			break;
		}
		Save.SaveInt("Saveparti", countparti);
		anim = GameObject.Find("miku").GetComponent<Animator>();
		anim.SetBool("DanceP", true);
		GameObject.Find("Partitura08").GetComponent<AudioSource>().Play();
		GameObject.Find("Partitura08").transform.Translate(100.0f, 100.0f, 100.0f);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3);
		anim.SetBool("DanceP", false);
		// PartiCheck08 was saved before this coroutine started, so with each check saved as 1 the
		// sum reaches 3 once PartiCheck07 and PartiCheck09 are also set.
		nextlvl = Load.LoadFloat("PartiCheck07") + Load.LoadFloat("PartiCheck08") + Load.LoadFloat("PartiCheck09");
		if(nextlvl == 3)
		{		
			GameObject.Find("TPisoTrain2").GetComponent<BoxCollider>().enabled = true;
		}
		Destroy(GameObject.Find("Partitura08"));
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			Save.SaveFloat("PartiCheck08", 1);
			Save.SaveFloat("Lvl03Game01", 1f);
			StartCoroutine(MyMethod());
		}
	}

	void Start()
	{
		try
		{
			swp = Load.LoadFloat("PartiCheck08");
		}
		catch
		{
			swp = 0;
		}
		if(swp == 1)
		{
			Destroy(GameObject.Find("CubeG01G"));
			Destroy(GameObject.Find("CubeG01"));
			Destroy(GameObject.Find("Partitura08"));
		}
	}
}

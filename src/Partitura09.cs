/*
 * Runs one collectible pickup. On Player entry it saves PartiCheck09 and Lvl03Game02, then starts
 * a coroutine that increments the shared Saveparti counter, shows a sheet window for totals 7 to
 * 9, and plays the pickup and Partituras sounds with a three-second dance. After the dance it may
 * enable TPisoTrain2's collider and then destroys the pickup. Start removes the pickup and its two
 * cubes when the check was already saved.
 */
using UnityEngine;
using System.Collections;

public class Partitura09 : MonoBehaviour {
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
		// If the stored count was 8, it becomes 9 and shows Par9Tex; if it was 9, the new total 10
		// matches no case, so no window opens.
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
		GameObject.Find("Partitura09").GetComponent<AudioSource>().Play();
		GameObject.Find("Partitura09").transform.Translate(100.0f, 100.0f, 100.0f);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3);
		anim.SetBool("DanceP", false);
		// This script's own check is written on entry, so the sum reaches 3 only after the 07 and
		// 08 pickups have also saved 1.
		nextlvl = Load.LoadFloat("PartiCheck07") + Load.LoadFloat("PartiCheck08") + Load.LoadFloat("PartiCheck09");
		if(nextlvl == 3)
		{		
			GameObject.Find("TPisoTrain2").GetComponent<BoxCollider>().enabled = true;
		}
		Destroy(GameObject.Find("Partitura09"));
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			Save.SaveFloat("PartiCheck09", 1);
			Save.SaveFloat("Lvl03Game02", 1f);
			StartCoroutine(MyMethod());
		}
	}

	void Start()
	{
		try
		{
			swp = Load.LoadFloat("PartiCheck09");
		}
		catch
		{
			swp = 0;
		}
		if(swp == 1)
		{
			Destroy(GameObject.Find("CubeG02G"));
			Destroy(GameObject.Find("CubeG02"));
			Destroy(GameObject.Find("Partitura09"));
		}
	}
}

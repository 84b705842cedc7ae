/*
 * Runs a pickup without a dance. On Player entry it saves PartiCheck16 and starts a coroutine that
 * advances Saveparti, shows a sheet window for totals 16 to 18 and plays the shared Partituras
 * sound. Three seconds later the coroutine removes the squid objects and places Puente01 at a
 * fixed world position once all three checks of its group are set, then destroys the pickup.
 */
using UnityEngine;
using System.Collections;

public class Partitura16 : MonoBehaviour {
	float swp;
	float swexit;
	int countparti;

	IEnumerator MyMethod()
	{
		try{
			countparti = Load.LoadInt("Saveparti");
		}
		catch{
			countparti = 0;
		}
		// For example, a stored 15 becomes 16 and shows Par16Tex; totals outside 16 to 18 open no
		// window but are still saved.
		countparti += 1;
		switch(countparti)
		{
		case 16:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par16Tex, 170f, 7f);
			break;
		case 17:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par17Tex, 170f, 7f);
			break;
		case 18:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par18Tex, 170f, 7f);
			break;
		}
		Save.SaveInt("Saveparti", countparti);
		GameObject.Find("Partitura16").transform.Translate(100.0f, 100.0f, 100.0f);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3);
		Destroy(GameObject.Find("SquidTrig01"));
		Destroy(GameObject.Find("SquidTrig02"));
		Destroy(GameObject.Find("Squid"));
		// A failed read counts as 0, which leaves Puente01 in place. With PartiCheck16 saved on
		// entry, the sum is 3 once PartiCheck17 and PartiCheck18 are also 1.
		try{
			swexit = Load.LoadFloat("PartiCheck16") + Load.LoadFloat("PartiCheck17") + Load.LoadFloat("PartiCheck18");
		}
		catch{
			swexit = 0;
		}
		if(swexit == 3)
		{		
			GameObject.Find("Puente01").transform.position = new Vector3 (8.4538f, 1.35f, 41.13f);
		}
		Destroy(GameObject.Find("Partitura16"));
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			Save.SaveFloat("PartiCheck16", 1);
			StartCoroutine(MyMethod());
		}
	}
	
	/// <summary>
	/// A saved check clears the squid objects, the cubes and the pickup itself on load.
	/// </summary>
	void Start()
	{
		try
		{
			swp = Load.LoadFloat("PartiCheck16");
		}
		catch
		{
			swp = 0;
		}
		if(swp == 1)
		{
			Destroy(GameObject.Find("SquidTrig01"));
			Destroy(GameObject.Find("SquidTrig02"));
			// Unlike the coroutine, the restore path also removes CubesSquid.
			Destroy(GameObject.Find("CubesSquid"));
			Destroy(GameObject.Find("Squid"));
			Destroy(GameObject.Find("Partitura16"));
		}
	}
}

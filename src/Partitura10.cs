/*
 * Runs a pickup whose trigger, on Player entry, starts PartBridge01 moving, saves PartiCheck10,
 * sets Conejo on the shared TexturasSheets to 0 and destroys three PlaneTrigOsoBig objects. It
 * then runs a coroutine that advances Saveparti, shows a sheet window for totals 10 to 12, plays
 * sounds and a dance, and destroys the pickup three seconds later. When the check is already
 * saved, Start sets up that finished state directly instead of replaying it.
 */
using UnityEngine;
using System.Collections;

public class Partitura10 : MonoBehaviour {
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
		// Only totals 10, 11 and 12 show a window; for example, a stored 9 becomes 10 and shows
		// Par10Tex.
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
		GameObject.Find("Partitura10").GetComponent<AudioSource>().Play();
		GameObject.Find("Partitura10").transform.Translate(100.0f, 100.0f, 100.0f);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3);
		anim.SetBool("DanceP", false);
		Destroy(GameObject.Find("Partitura10"));
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			GameObject.Find("PartBridge01").GetComponent<hoMove>().StartMove();
			Save.SaveFloat("PartiCheck10", 1);
			GameObject.Find("Partituras").GetComponent<TexturasSheets>().Conejo = 0f;
			Destroy(GameObject.Find("PlaneTrigOsoBig01"));
			Destroy(GameObject.Find("PlaneTrigOsoBig02"));
			Destroy(GameObject.Find("PlaneTrigOsoBig03"));
			StartCoroutine(MyMethod());
		}
	}

	void Start()
	{
		try
		{
			swp = Load.LoadFloat("PartiCheck10");
		}
		catch
		{
			swp = 0;
		}
		// The restore path destroys PartBridge01 instead of moving it, starts bearSon moving, and
		// shows PartBridge02 by enabling both its collider and its renderer.
		if(swp == 1)
		{
			GameObject.Find("Partituras").GetComponent<TexturasSheets>().Conejo = 0f;
			Destroy(GameObject.Find("PartBridge01"));
			Destroy(GameObject.Find("PlaneTrigOsoBig01"));
			GameObject.Find("bearSon").GetComponent<hoMove>().StartMove();
			Destroy(GameObject.Find("PlaneTrigOsoBig02"));
			Destroy(GameObject.Find("PlaneTrigOsoBig03"));
			GameObject.Find("PartBridge02").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("PartBridge02").GetComponent<MeshRenderer>().enabled = true;
			Destroy(GameObject.Find("Partitura10"));
		}
	}
}

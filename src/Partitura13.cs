/*
 * Runs a gated pickup. The Player's touch counts only when the chest label shows the finished
 * text; then the check is saved, the collider is turned off, the label is cleared and ImageChest
 * is removed. A coroutine then advances Saveparti, shows a sheet window for totals 13 to 15, plays
 * a dance and sounds, and may open the next level. A failed touch instead plays CatAngry's sound
 * and a two-second angry animation. Start skips all of this when the check was saved earlier.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Partitura13 : MonoBehaviour {

	float swp;
	float checkp;
	int countparti;
	Animator anim;
	public Animator animcatangry;
	public Text textochest;

	/// <summary>
	/// Sets CatAngry to true, then back to false two seconds later. Failed touches that overlap
	/// each start their own coroutine, and the first one to finish clears the flag.
	/// </summary>
	IEnumerator Angry()
	{
		animcatangry.SetBool("CatAngry", true);
		yield return new WaitForSeconds(2);
		animcatangry.SetBool("CatAngry", false);
	}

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
		case 13:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par13Tex, 170f, 7f);
			break;
		case 14:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par14Tex, 170f, 7f);
			break;
		case 15:
			WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par15Tex, 170f, 7f);
			break;
		}
		Save.SaveInt("Saveparti", countparti);
		anim = GameObject.Find("miku").GetComponent<Animator>();
		anim.SetBool("DanceP", true);
		GameObject.Find("Partitura13").GetComponent<AudioSource>().Play();
		GameObject.Find("Partitura13").transform.Translate(100.0f, 100.0f, 100.0f);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3);
		anim.SetBool("DanceP", false);
		// This script's check is saved on entry, so the sum reaches 3 only once PartiCheck14 and
		// PartiCheck15 are also 1. Then nextlevel02 is shown, the nextlevel01 particles play and
		// Michiland is saved.
		checkp = Load.LoadFloat("PartiCheck13") + Load.LoadFloat("PartiCheck14") + Load.LoadFloat("PartiCheck15");
		if(checkp == 3)
		{
			GameObject.Find("nextlevel01").GetComponent<ParticleSystem>().Play();
			GameObject.Find("nextlevel02").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("nextlevel01").GetComponent<ParticleSystem>().Play();
			GameObject.Find("nextlevel02").GetComponent<MeshRenderer>().enabled = true;
			Save.SaveFloat("Michiland", 1f);
		}
		Destroy(GameObject.Find("Partitura13"));
	}

	void OnTriggerEnter(Collider other)
	{
		// The quest counts as complete only on this exact label text. Any other text, or any
		// other object entering, gets the angry reaction.
		if(other.gameObject.tag == "Player" && textochest.text == "Treasures Complete")
		{

			Save.SaveFloat("PartiCheck13", 1);
			// Turning the capsule collider off stops further trigger calls, so later touches
			// neither recount the pickup nor set off the angry branch.
			gameObject.GetComponent<CapsuleCollider>().enabled = false;
			textochest.text = string.Empty;
			Destroy(GameObject.Find("ImageChest"));
			StartCoroutine(MyMethod());

		}else{
			GameObject.Find("CatAngry").GetComponent<AudioSource>().Play();
			StartCoroutine(Angry());
		}
	}

	void Start()
	{
		try
		{
			swp = Load.LoadFloat("PartiCheck13");
		}
		catch
		{
			swp = 0;
		}
		if(swp == 1)
		{
			gameObject.GetComponent<CapsuleCollider>().enabled = false;
			Destroy(GameObject.Find("ChestCatFind"));
			Destroy(GameObject.Find("Partitura13"));
		}
	}
}

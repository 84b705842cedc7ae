/*
 * Runs a gated pickup. The Player's touch counts only when the mushroom label reads its finished
 * text; then PartiCheck14 is saved, the collider is turned off, the label is cleared and ImageSeta
 * is removed. A coroutine then advances Saveparti, shows a sheet window for totals 13 to 15, plays
 * a dance and sounds, and may open the next level. Any failed touch plays CatAngry's sound and a
 * two-second angry animation. Start removes the five Seta objects and the pickup when the check
 * was saved earlier.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Partitura14 : MonoBehaviour {

	float swp;
	float checkp;
	int countparti;
	Animator anim;
	public Animator animcatangry;
	public Text textosetas;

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
		// For example, a stored 13 becomes 14 and shows Par14Tex; a total outside 13 to 15 opens
		// no window but is still saved.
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
		GameObject.Find("Partitura14").GetComponent<AudioSource>().Play();
		GameObject.Find("Partitura14").transform.Translate(100.0f, 100.0f, 100.0f);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3);
		anim.SetBool("DanceP", false);
		// With PartiCheck14 already saved on entry, the sum equals 3 only after the 13 and 15
		// pickups are done. Then nextlevel02's collider and renderer are enabled and Michiland is
		// saved.
		checkp = Load.LoadFloat("PartiCheck13") + Load.LoadFloat("PartiCheck14") + Load.LoadFloat("PartiCheck15");
		if(checkp == 3)
		{
			GameObject.Find("nextlevel01").GetComponent<ParticleSystem>().Play();
			GameObject.Find("nextlevel02").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("nextlevel01").GetComponent<ParticleSystem>().Play();
			GameObject.Find("nextlevel02").GetComponent<MeshRenderer>().enabled = true;
			Save.SaveFloat("Michiland", 1f);
		}
		Destroy(GameObject.Find("Partitura14"));
	}

	void OnTriggerEnter(Collider other)
	{
		// The label must equal this exact string, including the run of spaces. Any other text, or
		// any non-player object entering, runs the angry reaction instead.
		if(other.gameObject.tag == "Player" && textosetas.text == "Setas     Complete")
		{
			
			Save.SaveFloat("PartiCheck14", 1);
			// Disabling the capsule collider stops later trigger calls, so the pickup cannot be
			// counted twice while the coroutine runs.
			gameObject.GetComponent<CapsuleCollider>().enabled = false;
			textosetas.text = string.Empty;
			Destroy(GameObject.Find("ImageSeta"));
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
			swp = Load.LoadFloat("PartiCheck14");
		}
		catch
		{
			swp = 0;
		}
		if(swp == 1)
		{
			gameObject.GetComponent<CapsuleCollider>().enabled = false;
			Destroy(GameObject.Find("Seta01"));
			Destroy(GameObject.Find("Seta02"));
			Destroy(GameObject.Find("Seta03"));
			Destroy(GameObject.Find("Seta04"));
			Destroy(GameObject.Find("Seta05"));
			Destroy(GameObject.Find("Partitura14"));
		}
	}
}

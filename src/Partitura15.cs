/*
 * Runs a gated pickup. The Player's touch counts only when the gold-bar label shows its finished
 * text; then PartiCheck15 is saved, the collider is turned off, the label is cleared and ImageOro
 * is removed. A coroutine then advances Saveparti, shows a sheet window for totals 13 to 15, plays
 * a dance and sounds, and opens the next level when all three checks of this group are set. Any
 * other touch triggers CatAngry's sound and a two-second animation. Start removes the four GoldBar
 * objects and the pickup when the check was saved earlier.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Partitura15 : MonoBehaviour {
	float swp;
	float checkp;
	int countparti;
	Animator anim;
	public Animator animcatangry;
	public Text textobars;
	
	/// <summary>
	/// Holds CatAngry true for two seconds. Each failed touch starts a new coroutine, and the
	/// earliest one to finish sets the flag back to false.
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
		GameObject.Find("Partitura15").GetComponent<AudioSource>().Play();
		GameObject.Find("Partitura15").transform.Translate(100.0f, 100.0f, 100.0f);
		GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3);
		anim.SetBool("DanceP", false);
		// The sum is 3 once PartiCheck13 and PartiCheck14 are 1 alongside this pickup's own check,
		// which was saved on entry; the level exit is then shown and Michiland is saved.
		checkp = Load.LoadFloat("PartiCheck13") + Load.LoadFloat("PartiCheck14") + Load.LoadFloat("PartiCheck15");
		if(checkp == 3)
		{
			GameObject.Find("nextlevel01").GetComponent<ParticleSystem>().Play();
			GameObject.Find("nextlevel02").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("nextlevel01").GetComponent<ParticleSystem>().Play();
			GameObject.Find("nextlevel02").GetComponent<MeshRenderer>().enabled = true;
			Save.SaveFloat("Michiland", 1f);
		}
		Destroy(GameObject.Find("Partitura15"));
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Only this exact label text passes; a non-player object entering also lands in the angry
		// branch.
		if(other.gameObject.tag == "Player" && textobars.text == "Gold Bars Complete")
		{
			
			Save.SaveFloat("PartiCheck15", 1);
			gameObject.GetComponent<CapsuleCollider>().enabled = false;
			textobars.text = string.Empty;
			Destroy(GameObject.Find("ImageOro"));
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
			swp = Load.LoadFloat("PartiCheck15");
		}
		catch
		{
			swp = 0;
		}
		if(swp == 1)
		{
			// Disabling the capsule collider on restore keeps the loaded, finished pickup from
			// reacting to later touches.
			gameObject.GetComponent<CapsuleCollider>().enabled = false;
			Destroy(GameObject.Find("GoldBar01"));
			Destroy(GameObject.Find("GoldBar02"));
			Destroy(GameObject.Find("GoldBar03"));
			Destroy(GameObject.Find("GoldBar04"));
			Destroy(GameObject.Find("Partitura15"));
		}
	}
}

/*
 * Runs the opening credits. Start makes sure a "module" string exists, then starts three
 * independent timers that remove "Jaki" after 2 s, show "BCopy2" after 5 s and load "1MainMenu"
 * after 7 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoadLevel : MonoBehaviour
{

    string module;

	IEnumerator Copyrights01()
	{
		yield return new WaitForSeconds (2);
		
		Destroy (GameObject.Find ("Jaki"));
	}

    IEnumerator Copyrights03()
    {
        yield return new WaitForSeconds(5);

        GameObject.Find("BCopy2").GetComponent<MeshRenderer>().enabled = true;
    }

    IEnumerator Copyrights02()
	{
		yield return new WaitForSeconds (7);
		
        UnityEngine.SceneManagement.SceneManager.LoadScene ("1MainMenu");
    }

	// Use this for initialization
	void Start () 
	{
		// If LoadString throws, module becomes "1" only in memory and nothing is saved; only an
		// empty result writes "1" to the save.
		try
		{
			module = Load.LoadString("module");
		}
		catch
		{
			module = "1";
		}
		
		if(module == "")
		{
			
			Save.SaveString("module", "1");

		}
		
		StartCoroutine (Copyrights01 ());
		StartCoroutine (Copyrights02());
        StartCoroutine(Copyrights03());
    }
	
}

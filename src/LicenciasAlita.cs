/*
 * Once at Start, turns on the wing animation and three wing meshes when the saved "Diva" flag
 * equals 1, the same check LevelSelect.Start makes.
 */
using UnityEngine;

public class LicenciasAlita : MonoBehaviour
{
	float again;

	// Use this for initialization
	void Start () 
	{
		again = Load.LoadFloat ("Diva");
		
		if (again == 1) {
			GameObject.Find("Alitas3").GetComponent<Animator>().enabled = true;
			GameObject.Find("Ala01").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find("Ala02").GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find("Alitas2").GetComponent<MeshRenderer> ().enabled = true;
		}
	}
	
}

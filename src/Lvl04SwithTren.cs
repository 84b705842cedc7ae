/*
 * Opens the way to Level05 once three saved PartiCheck values sum to 3. Start then enables the
 * TPisoTrain2 collider, and a Player entering this trigger loads the level through NextLevel.
 */
using UnityEngine;
using UnitySampleAssets.Characters.ThirdPerson;

public class Lvl04SwithTren : MonoBehaviour {

	float nextlvl;

	public Texture Textura01;

	void Start()
	{
		nextlvl = Load.LoadFloat ("PartiCheck10") + Load.LoadFloat ("PartiCheck11") + Load.LoadFloat ("PartiCheck12");

		if(nextlvl == 3)
		{
			GameObject.Find ("TPisoTrain2").GetComponent<BoxCollider>().enabled = true;
		}

	}

	void NextLevel()
	{
		
		GameObject.Find ("BackMenu").GetComponent<AudioSource>().Play ();
		GameObject.Find ("MobileSingleStickControlRig").SetActive (false);
		GameObject.Find ("DualTouchMobileControls").SetActive(false);				
		GameObject.Find ("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura01;
		GameObject.Find ("CameraImg2").GetComponent<Camera>().enabled = true;
		Save.SaveFloat ("NxtLevel", 5);		
		Application.LoadLevel ("Level05");
		
	}

	void OnTriggerEnter(Collider other)
	{	
		
		if (other.gameObject.tag == "Player") 
		{
			// The sum is read again at entry rather than reused from Start; 1 + 1 + 1 passes,
			// while 1 + 1 + 0 does not.
			nextlvl = Load.LoadFloat ("PartiCheck10") + Load.LoadFloat ("PartiCheck11")  + Load.LoadFloat ("PartiCheck12");
			if(nextlvl == 3)
			{
			NextLevel();
			}
		}
	}
}

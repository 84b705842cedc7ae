using UnityEngine;

/// <summary>
/// Level 3's train triggers, one script branching on its object's name: TPisoTrain starts the ride
/// (swtrain 1, which Lvl03MueveTren reads and sets to 2 on arrival) and TPisoTrain2, opened by the
/// third music sheet, sends the player on to level 4.
/// </summary>
public class Lvl03SwithTren : MonoBehaviour {

	public int swtrain;
	public Camera camtren1;
	public Camera camtren2;
	public Texture Textura01;

	float nextlvl;

	void Start()
	{
		// Partitura07 to 09 open the exit only when the last sheet is taken; on a reload with all
		// three saved it is opened here.
		if(name == "TPisoTrain2")
		{
			nextlvl = Load.LoadFloat ("PartiCheck07") + Load.LoadFloat ("PartiCheck08") + Load.LoadFloat ("PartiCheck09");
			if(nextlvl == 3)
			{
				GameObject.Find ("TPisoTrain2").GetComponent<BoxCollider>().enabled = true;
			}
		}
	}

	void NextLevel()
	{
		GameObject.Find ("BackMenu").GetComponent<AudioSource>().Play ();
		GameObject.Find ("MobileSingleStickControlRig").SetActive (false);
		GameObject.Find ("DualTouchMobileControls").SetActive(false);
		GameObject.Find ("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura01;
		GameObject.Find ("CameraImg2").GetComponent<Camera>().enabled = true;
		Save.SaveFloat ("NxtLevel", 4);
		Application.LoadLevel ("Level04");
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// The ride runs once: Lvl03MueveTren sets swtrain to 2 on arrival, never back to 0.
			if(name == "TPisoTrain" && swtrain == 0)
			{
				swtrain = 1;
				camtren2.enabled = true;
				camtren1.enabled = false;
				GameObject.Find("MainCamera").GetComponent<AudioSource>().Pause();
				GameObject.Find("Enviroment").GetComponent<AudioSource>().Pause();
				GameObject.Find("MobileSingleStickControlRig").GetComponent<Canvas>().enabled = false;
				GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled = false;
				GameObject.Find("Chibi").GetComponent<Lvl03RotaChibiTrain2>().enabled = true;
				GameObject.Find("Fireflies").GetComponent<ParticleSystem>().Play();
				// Lvl03CheckPoint stops the train's sound and smoke.
				GameObject.Find("AudioTrain02").GetComponent<AudioSource>().Play();
				GameObject.Find("TrainSmoke").GetComponent<ParticleSystem>().Play();
			}
			else if(name == "TPisoTrain2")
			{
				// Read again at entry, since sheets may be taken after Start.
				nextlvl = Load.LoadFloat ("PartiCheck07") + Load.LoadFloat ("PartiCheck08") + Load.LoadFloat ("PartiCheck09");
				if(nextlvl == 3)
				{
					NextLevel();
				}
			}
		}
	}
}

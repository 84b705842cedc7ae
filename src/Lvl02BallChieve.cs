/*
 * Awards achievement ach5 the first time an object named Earth enters this trigger.
 */
using UnityEngine;

public class Lvl02BallChieve : MonoBehaviour {
	public Texture ach5Tex;
	float swe;
	void OnTriggerEnter(Collider other)
	{
		try
		{
			swe = Load.LoadFloat ("ach5");
		}
		catch
		{
			swe = 0;
		}
		if(swe == 0)
		{
			if(other.name == "Earth" )
			{
				Save.SaveFloat("ach5", 1);
				WindowsManager.AddWindow(ach5Tex,170,7);
				GetComponent<AudioSource>().Play();
				Destroy(this,3);
			}
		}
	}
}

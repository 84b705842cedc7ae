/*
 * Once swp is set, slides along x at 4 units per second, with the direction taken from swsq on
 * tibu's Lvl06TibuFree. At 0 it moves toward -x, hides tibut1 and tibut2 and runs DustPuff2. At x
 * -114.1 it places Partitura17, makes its collider a trigger and disables itself. At 1 it returns
 * to x -60.1, then resets swsq, shows the meshes and stops the dust.
 */
using UnityEngine;

/// <summary>
/// Mirrors Lvl06MoveSquid for the shark, moving along -x instead of +x.
/// </summary>
public class Lvl06MoveTibu : MonoBehaviour {
	public bool swp;
	public GameObject tibu;
	public GameObject tibut1;
	public GameObject tibut2;
	
	// Update is called once per frame
	void Update ()
	{
		if (swp == true) 
		{
			if (tibu.GetComponent<Lvl06TibuFree>().swsq == 0.0f) 
			{
				transform.Translate(Time.deltaTime*-4, 0, 0);
				tibut1.GetComponent<MeshRenderer>().enabled = false;
				tibut2.GetComponent<MeshRenderer>().enabled = false;
				if(GameObject.Find("DustPuff2").GetComponent<ParticleSystem>().isPlaying == false) 
				{
					GameObject.Find("DustPuff2").GetComponent<ParticleSystem>().Play();
				}
				if (transform.position.x <= -114.1f) 
				{
					GameObject.Find ("Partitura17").transform.position = new Vector3 (-97.63155f, 1.833354f, -73.61096f);
					GameObject.Find ("Partitura17").GetComponent<SphereCollider> ().isTrigger = true;
					swp = false;
					enabled = false;
				}
			}
			else if (tibu.GetComponent<Lvl06TibuFree>().swsq == 1.0f)
			{

				transform.Translate(Time.deltaTime*4, 0, 0);
				// Only swp is cleared here, and the script stays enabled, so setting swp again
				// restarts the slide.
				if (transform.position.x >= -60.1f) 
				{
					tibu.GetComponent<Lvl06TibuFree>().swsq = 0.0f;
					tibut1.GetComponent<MeshRenderer>().enabled = true;
					tibut2.GetComponent<MeshRenderer>().enabled = true;
					swp = false;
					GameObject.Find("DustPuff2").GetComponent<ParticleSystem>().Stop();
				}
			}
		}
	}
}

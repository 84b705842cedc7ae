using UnityEngine;

/// <summary>
/// Slides the squid cage along x once swp is set (by Lvl06SwithSquid); the result depends on swsq on the squid.
/// </summary>
public class Lvl06MoveSquid : MonoBehaviour {
	public bool swp;
	public GameObject squid;
	public GameObject squidt1;
	public GameObject squidt2;
	
	// Update is called once per frame
	void Update () 
	{
		if (swp == true) 
		{
			// swsq 0 means the squid has not been hit, so the cage opens toward +x at 4 units per
			// second.
			if (squid.GetComponent<Lvl06SquidFree>().swsq == 0.0f) 
			{
				transform.Translate(Time.deltaTime*4, 0, 0);
				squidt1.GetComponent<MeshRenderer>().enabled = false;
				squidt2.GetComponent<MeshRenderer>().enabled = false;
				if(GameObject.Find("DustPuff1").GetComponent<ParticleSystem>().isPlaying == false) 
				{
					GameObject.Find("DustPuff1").GetComponent<ParticleSystem>().Play();
				}
				// At x 185.5249 the score piece Partitura16 is moved into place and made
				// collectable, then this script stops for good.
				if (transform.position.x >= 185.52490f) 
				{
					GameObject.Find ("Partitura16").transform.position = new Vector3 (163.3771f, 1.833354f, -74.57095f);
					GameObject.Find ("Partitura16").GetComponent<SphereCollider> ().isTrigger = true;
					swp = false;
					enabled = false;
				}
			}
			else if (squid.GetComponent<Lvl06SquidFree>().swsq == 1.0f)
			{

				transform.Translate(Time.deltaTime*-4, 0, 0);
				if (transform.position.x <= 122.28f) 
				{
					// Resetting swsq to 0 re-arms the squid for another trigger.
					squid.GetComponent<Lvl06SquidFree>().swsq = 0.0f;
					squidt1.GetComponent<MeshRenderer>().enabled = true;
					squidt2.GetComponent<MeshRenderer>().enabled = true;
					swp = false;
					GameObject.Find("DustPuff1").GetComponent<ParticleSystem>().Stop();
				}
			}
		}
	}
}

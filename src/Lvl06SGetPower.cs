/*
 * Grants a power. The first player entry shows the Mensaje window and plays the PowerUps sound. A
 * left click whose ray hits a collider named Juice, on an object also named Juice, plays the Power
 * particles, hides this mesh, stops rotajuice and sets swpw for Lvl06TouchCubes.
 */
using UnityEngine;
using System.Collections;

public class Lvl06SGetPower : MonoBehaviour {
	public bool swpw;
	public bool swmsg;
	public Texture Mensaje;
	public Animator anim;

	IEnumerator MyMethod2() 
	{
		anim.SetBool("Saludar", true); 
		yield return new WaitForSeconds(3);
		anim.SetBool("Saludar", false);
	}
	void OnTriggerEnter(Collider other) 
	{
		if (other.gameObject.tag=="Player" && swmsg == false) 
		{
			WindowsManager.AddWindow (Mensaje, 600f, 7f);
			GameObject.Find ("PowerUps").gameObject.GetComponent<AudioSource> ().Play ();
			swmsg = true;
		}
	}
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay ( Input.mousePosition);
			RaycastHit objectHit;
			if(Physics.Raycast(ray, out objectHit))
			{
				if(objectHit.collider != null)
				{
					// The name test is against the hit collider, not this object, so every
					// instance named Juice reacts to a click on any Juice collider.
					if(objectHit.collider.name == "Juice" && name=="Juice")
					{	

						GameObject.Find("Power").GetComponent<ParticleSystem>().Play();
						gameObject.GetComponent<AudioSource>().Play();
						gameObject.GetComponent<MeshRenderer>().enabled = false;
						gameObject.GetComponent<rotajuice>().enabled = false;
						Destroy(GameObject.Find ("JuiceEfect"));
						Destroy(GameObject.Find ("this.gameObject"), 10);
						swpw = true;
						StartCoroutine(MyMethod2());
					}
				}	
			}		
		}
	}
}

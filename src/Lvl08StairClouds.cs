/*
 * Reveals a staircase of clouds one step at a time as the player climbs it. Every trigger object
 * shares this script and picks its branch by its own name. Entering a trigger shows the next
 * cloud, enables its solid collider and its trigger, shows its N1 and N2 parts, and destroys the
 * current cloud's N1 and N2. The order runs PNube39, PNube01, PNubeFuture, PNubeBirth, PNubeYears,
 * PNubeVirgo. The last step moves CIsland_05 and enables Partitura23's sphere collider instead of
 * showing another cloud.
 */
using UnityEngine;

public class Lvl08StairClouds : MonoBehaviour
{
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			// The step sound plays on every player entry, even when the branch below is skipped
			// because its step is already revealed.
			GameObject.Find ("Escalones").GetComponent <AudioSource>().Play();
			//Cuando entre el jugador, la siguiente nube aparecerá y se activarán los colliders y el trigger de la misma
			if(this.name == "PNube39Trig" && !GameObject.Find ("PNube01").GetComponent <MeshRenderer>().enabled)
			{
				GameObject.Find("PNube01").GetComponent <MeshRenderer>().enabled = true;
				
				GameObject.Find ("PNube01").GetComponent <BoxCollider>().enabled = true;
				// Enabling the next trigger's collider is what lets the following branch fire,
				// since a disabled collider sends no trigger events.
				GameObject.Find ("PNube01Trig").GetComponent <BoxCollider>().enabled = true;
				
				GameObject.Find("PNube01N1").GetComponent <MeshRenderer>().enabled = true;
				GameObject.Find("PNube01N2").GetComponent <MeshRenderer>().enabled = true;

				Destroy (GameObject.Find ("PNube39N2"));
				Destroy (GameObject.Find ("PNube39N1"));
			}
			else if(this.name == "PNube01Trig" && !GameObject.Find ("PNubeFuture").GetComponent <MeshRenderer>().enabled)
			{
				GameObject.Find("PNubeFuture").GetComponent <MeshRenderer>().enabled = true;
				
				GameObject.Find ("PNubeFuture").GetComponent <BoxCollider>().enabled = true;
				GameObject.Find ("PNubeFutureTrig").GetComponent <BoxCollider>().enabled = true;
				
				GameObject.Find("PNubeFutureN1").GetComponent <MeshRenderer>().enabled = true;
				GameObject.Find("PNubeFutureN2").GetComponent <MeshRenderer>().enabled = true;
				
				Destroy (GameObject.Find ("PNube01N1"));
				Destroy (GameObject.Find ("PNube01N2"));
			}
			else if(this.name == "PNubeFutureTrig" && !GameObject.Find ("PNubeBirth").GetComponent <MeshRenderer>().enabled)
			{
				GameObject.Find("PNubeBirth").GetComponent <MeshRenderer>().enabled = true;
				
				GameObject.Find ("PNubeBirth").GetComponent <BoxCollider>().enabled = true;
				GameObject.Find ("PNubeBirthTrig").GetComponent <BoxCollider>().enabled = true;
				
				GameObject.Find("PNubeBirthN1").GetComponent <MeshRenderer>().enabled = true;
				GameObject.Find("PNubeBirthN2").GetComponent <MeshRenderer>().enabled = true;
				
				Destroy (GameObject.Find ("PNubeFutureN1"));
				Destroy (GameObject.Find ("PNubeFutureN2"));
			}
			else if(this.name == "PNubeBirthTrig" && !GameObject.Find ("PNubeYears").GetComponent <MeshRenderer>().enabled)
			{
				GameObject.Find("PNubeYears").GetComponent <MeshRenderer>().enabled = true;
				
				GameObject.Find ("PNubeYears").GetComponent <BoxCollider>().enabled = true;
				GameObject.Find ("PNubeYearsTrig").GetComponent <BoxCollider>().enabled = true;
				
				GameObject.Find("PNubeYearsN1").GetComponent <MeshRenderer>().enabled = true;
				GameObject.Find("PNubeYearsN2").GetComponent <MeshRenderer>().enabled = true;
				
				Destroy (GameObject.Find ("PNubeBirthN1"));
				Destroy (GameObject.Find ("PNubeBirthN2"));
			}
			else if(this.name == "PNubeYearsTrig" && !GameObject.Find ("PNubeVirgo").GetComponent <MeshRenderer>().enabled)
			{
				GameObject.Find("PNubeVirgo").GetComponent <MeshRenderer>().enabled = true;
				
				GameObject.Find ("PNubeVirgo").GetComponent <BoxCollider>().enabled = true;
				GameObject.Find ("PNubeVirgoTrig").GetComponent <BoxCollider>().enabled = true;
				
				GameObject.Find("PNubeVirgoN1").GetComponent <MeshRenderer>().enabled = true;
				GameObject.Find("PNubeVirgoN2").GetComponent <MeshRenderer>().enabled = true;
				
				Destroy (GameObject.Find ("PNubeYearsN1"));
				Destroy (GameObject.Find ("PNubeYearsN2"));
			}
			else if(this.name == "PNubeVirgoTrig" && !GameObject.Find ("Partitura23").GetComponent<SphereCollider>().enabled )
			{
				//cuando entre el jugador, este nuevo punto se volverá visible y lo transportará a la isla siguiente
				GameObject.Find ("CIsland_05").transform.position = new Vector3(-78.97977f, 1.32986f, 63.73f);
				// This collider is also the guard of the final step, so it has to start disabled
				// in the scene.
				GameObject.Find ("Partitura23").GetComponent <SphereCollider>().enabled = true;
				
				Destroy (GameObject.Find ("PNubeVirgoN1"));
				Destroy (GameObject.Find ("PNubeVirgoN2"));
			}

		}
	}
}

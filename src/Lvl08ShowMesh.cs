using UnityEngine;

public class Lvl08ShowMesh : MonoBehaviour
{
	public GameObject MikuPos;

	/// <summary>
	/// Each of these triggers is named after a crown object. A second object named "C" plus the
	/// same name must exist and holds the island top.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			// TArigatou has no "C" partner and must not destroy itself here. It is removed later,
			// on a delay.
			if(this.name != "TArigatou")
			{
				GameObject.Find ("Islandia").GetComponent<AudioSource>().Play ();
				//Activa la parte superior de la isla correspondiente a la corona de Miku
				GameObject.Find("C" + this.name).GetComponent <MeshRenderer>().enabled = true;
				//Destruye la corona erronea actual
				Destroy (GameObject.Find(this.name));
			}

			//las siguientes condiciones son para activar cada parte del entorno
			if(this.name == "Island_02")
			{
				GameObject.Find ("Img01").GetComponent <MeshRenderer>().enabled = true;

				GameObject.Find("CIsland_02").GetComponent <MeshCollider>().enabled = true;

				GameObject.Find("UltraLowPoly02").GetComponent <SkinnedMeshRenderer>().enabled = true;

				Destroy (GameObject.Find ("Img02"));
				Destroy (GameObject.Find ("CubeTurtle"));
			}
			else if(this.name == "Island_03")
			{
				// Removes the image that Island_02 enabled. This assumes Island_02 was stepped on
				// first.
				Destroy (GameObject.Find ("Img01"));

				//La nueva collider es colocada en la nueva posición
				GameObject.Find("CIsland_03").transform.position = new Vector3(-22.30977f, -8.23014f, 75.4f);
			
				GameObject.Find("Eternal_Light").GetComponent <ParticleSystem>().Play();
			}
			else if(this.name == "Bridge01")
			{
				GameObject.Find ("BridgeColl1").GetComponent <BoxCollider>().enabled = true;
				GameObject.Find ("BridgeColl2").GetComponent <BoxCollider>().enabled = true;
				GameObject.Find ("BridgeColl3").GetComponent <BoxCollider>().enabled = true;
				GameObject.Find ("BridgeColl4").GetComponent <BoxCollider>().enabled = true;
			}
			else if(this.name == "TArigatou" && !GameObject.Find ("TArigatou").GetComponent<AudioSource>().isPlaying )
			{				
				Save.SavePos("MikuPos", MikuPos);
				// Island_02 destroys CubeTurtle, so its sound plays only while it is still there.
				if(GameObject.Find ("CubeTurtle") != null)
					GameObject.Find ("CubeTurtle").GetComponent <AudioSource>().Play();
				GameObject.Find ("TArigatou").GetComponent <AudioSource>().Play();
				Destroy (GameObject.Find("TArigatou"), 6f);
			}
		}
	}
}

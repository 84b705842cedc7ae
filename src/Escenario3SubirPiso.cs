/*
 * Stops the lift. When the player enters this trigger, the Escenario3RotarPiso on PisoTriEsc3 is
 * disabled, so its Update no longer raises or sinks the floor, and both gear meshes are hidden.
 */
using UnityEngine;

public class Escenario3SubirPiso : MonoBehaviour {


        private GameObject PisoTriEsc3;
        private GameObject Gear01;
        private GameObject Gear02;

	
	void Start () {

        PisoTriEsc3 = GameObject.Find("PisoTriEsc3");
        Gear01 = GameObject.Find("Gear01");
        Gear02 = GameObject.Find("Gear02");

	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            PisoTriEsc3.GetComponent<Escenario3RotarPiso>().enabled = false;

            Gear01.GetComponent<MeshRenderer>().enabled = false;
            Gear02.GetComponent<MeshRenderer>().enabled = false;

        }       
    }


}

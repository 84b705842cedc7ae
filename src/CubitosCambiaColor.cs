/*
 * Recolors five cubes when the player enters the trigger. Start caches Bloques and Cubito01 to
 * Cubito05 by name, and each entry plays the Bloques sound and gives every cube a new random
 * color.
 */
using UnityEngine;

public class CubitosCambiaColor : MonoBehaviour {

    private GameObject Bloques;

	void Start () {

       Bloques = GameObject.Find("Bloques");

       Cubito01 = GameObject.Find("Cubito01");
       Cubito02 = GameObject.Find("Cubito02");
       Cubito03 = GameObject.Find("Cubito03");
       Cubito04 = GameObject.Find("Cubito04");
       Cubito05 = GameObject.Find("Cubito05");


	}



       private GameObject Cubito01;
       private GameObject Cubito02;
       private GameObject Cubito03;
       private GameObject Cubito04;
       private GameObject Cubito05;
     
     
               
        void OnTriggerEnter(Collider other)
        {         
                if (other.gameObject.tag == "Player")
                {
                    Bloques.GetComponent<AudioSource>().Play();                                
                    // Each channel is a Random.value between 0 and 1, with alpha left at 1.
                    // Reading material gives this renderer its own material copy, so other objects
                    // sharing it keep their color.
                    Cubito01.GetComponent<Renderer>().material.color = new Color(Random.value, Random.value, Random.value);
                    Cubito02.GetComponent<Renderer>().material.color = new Color(Random.value, Random.value, Random.value);
                    Cubito03.GetComponent<Renderer>().material.color = new Color(Random.value, Random.value, Random.value);
                    Cubito04.GetComponent<Renderer>().material.color = new Color(Random.value, Random.value, Random.value);
                    Cubito05.GetComponent<Renderer>().material.color = new Color(Random.value, Random.value, Random.value);
                }

        }
        

   
}

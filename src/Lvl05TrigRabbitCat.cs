/*
 * Plays this object's clip when the player enters, but only if it is not already playing, so
 * repeated entries do not restart it.
 */
using UnityEngine;

public class Lvl05TrigRabbitCat : MonoBehaviour {



    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player" && !GetComponent<AudioSource>().isPlaying)
        {

            GetComponent<AudioSource>().Play();


        }



    }
}

/*
 * Plays this object's sound and gives its C-prefixed partner a random color whenever an object
 * tagged Player or CanonBola enters its trigger.
 */
using UnityEngine;

public class Lvl02SoundPiano : MonoBehaviour {
    private void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "Player" || other.gameObject.tag == "CanonBola") {
            GameObject.Find(name).GetComponent<AudioSource>().Play();
            GameObject.Find("C" + name).GetComponent<Renderer>().material.color = new Color(Random.value, Random.value, Random.value);
        }
    }
}

/*
 * Turns Lvl02MikuWaves on Steps on while a Player is inside the trigger, and off when they leave.
 */
using UnityEngine;

public class Lvl02Waves : MonoBehaviour
{
    public GameObject Steps;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Steps.GetComponent<Lvl02MikuWaves>().swwlk = true;
            Steps.GetComponent<Lvl02MikuWaves>().enabled = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Steps.GetComponent<Lvl02MikuWaves>().enabled = false;
            Steps.GetComponent<Lvl02MikuWaves>().swwlk = false;
            // Clear removes particles already alive and Stop halts emission, so nothing lingers
            // after leaving.
            Steps.GetComponent<ParticleSystem>().Clear();
            Steps.GetComponent<ParticleSystem>().Stop();
        }
    }
}

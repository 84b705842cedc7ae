/*
 * Sets up the level on load and respawns the player. Start clears Gigante and branches on Fin: at
 * 1 it enables Barrera and restores the saved MikuPos. Otherwise it saves the current placement as
 * the first checkpoint and disables both Bars13 colliders.
 */
using UnityEngine;

public class Lvl10PosIni : MonoBehaviour
{
    public GameObject MikuPos;
    private float swp;

    void Start()
    {
        Save.SaveFloat("Gigante", 0);
        swp = Load.LoadFloat("Fin");

        if (swp == 1)
        {
            GameObject.Find("Barrera").GetComponent<BoxCollider>().enabled = true;
            Load.LoadPos("MikuPos", MikuPos);
        }
        else
        {
            Save.SavePos("MikuPos", MikuPos); 
            GameObject.Find("TBars13").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("Bars13").GetComponent<BoxCollider>().enabled = false; 
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Respawn: when a collider tagged Player enters, MikuPos goes back to the last saved checkpoint.
            Load.LoadPos("MikuPos", MikuPos);
            this.GetComponent<AudioSource>().Play();
        }
    }
}

/*
 * Sends the player from level 5 to Level06 when they touch this trigger, after unlocking the exit
 * visuals on Start if the saved "Michiland" value is 1. On the switch, it plays a sound and hides
 * both mobile control rigs. It shows Textura01 through the loading camera and saves the next-level
 * and checkpoint values before loading the scene.
 */
using UnityEngine;

public class Lvl05CheckPoint : MonoBehaviour {

    public Texture Textura01;

    float swp;

    void Start()
    {
        try
        {

            swp = Load.LoadFloat("Michiland");

        }
        catch
        {

            swp = 0;

        }

        if (swp == 1)
        {

       

            GameObject.Find("nextlevel01").GetComponent<ParticleSystem>().Play();

            GameObject.Find("nextlevel02").GetComponent<BoxCollider>().enabled = true;

            GameObject.Find("nextlevel01").GetComponent<ParticleSystem>().Play();

        }
    }



    void NextLevel()
    {

        GameObject.Find("BackMenu").GetComponent<AudioSource>().Play();

        GameObject.Find("MobileSingleStickControlRig").SetActive(false);

        GameObject.Find("DualTouchMobileControls").SetActive(false);

        GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura01;

        GameObject.Find("CameraImg2").GetComponent<Camera>().enabled = true;

        // Both values are saved before LoadLevel is called.
        Save.SaveFloat("NxtLevel", 6);

        // Lvl05MikuStart reads a PosiCheck of 10 as "restore the saved positions".
        Save.SaveFloat("PosiCheck", 10);

        Application.LoadLevel("Level06");
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            NextLevel();
        }
    }


}

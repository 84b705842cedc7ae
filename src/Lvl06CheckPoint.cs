/*
 * Sends the player to Level07 on touch, using the same steps as the level-5 checkpoint. This
 * version has no Start unlock check and does not save a PosiCheck value.
 */
using UnityEngine;

public class Lvl06CheckPoint : MonoBehaviour {

    public Texture Textura01;
  

    void NextLevel()
    {

        GameObject.Find("BackMenu").GetComponent<AudioSource>().Play();

        GameObject.Find("MobileSingleStickControlRig").SetActive(false);

        GameObject.Find("DualTouchMobileControls").SetActive(false);

        GameObject.Find("LoadImg2").GetComponent<Renderer>().material.mainTexture = Textura01;

        GameObject.Find("CameraImg2").GetComponent<Camera>().enabled = true;

        // Saved before LoadLevel is called, so the value is stored before the scene changes.
        Save.SaveFloat("NxtLevel", 7);

        Application.LoadLevel("Level07");
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            NextLevel();
        }
    }
}

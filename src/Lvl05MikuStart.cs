/*
 * Sets up miku when level 5 starts and holds the quest counters that the other level-5 scripts
 * read and change. On Start, a saved "PosiCheck" of 10 restores miku and the camera to their saved
 * positions. Any other value, including a failed load, saves the current start positions and
 * stores 10. In both cases a two-second "Go!!!" greeting follows.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;
using UnitySampleAssets.Characters.ThirdPerson;

public class Lvl05MikuStart : MonoBehaviour {


    public GameObject MikuPos;

    public GameObject Mcam2;

    /// <summary>
    /// Raised by Lvl05TrigerCrystal, and the achievement fires when it reaches exactly 3.
    /// </summary>
    public float countcrystal;

    /// <summary>
    /// For setas, cofre and barras, -1 means the quest has not been given. A cat sets it to 0, and
    /// the pickups only count once it is no longer -1.
    /// </summary>
    public float setas = -1f;

    public float cofre = -1f;

    public float barras = -1f;

    Animator anim;

    float swp;

    public AudioSource ready;

    IEnumerator MyMethod()
    {
        anim.SetBool("Saludar",true);

        ready.Play();

        GameObject.Find("Subtitulos").GetComponent<Text>().text = "Go!!!";

        yield return new WaitForSeconds(2);

        anim.SetBool("Saludar", false);

        GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;
    }
    

    void Start ()
    {

        anim = GameObject.Find("miku").GetComponent<Animator>();

        try
        {

            swp = Load.LoadFloat("PosiCheck");

        }
        catch
        {

            swp = 0;

        }



        // Trace: on the first run the key is missing, the load throws, and swp becomes 0. The
        // current positions and a PosiCheck of 10 are then saved, so a later load takes the
        // restore branch.
        if (swp == 10)
        {
            Load.LoadPos("MikuPos", MikuPos);

            Load.LoadPos("CamPos", Mcam2);
        }
        else
        {

            Save.SavePos("MikuPos", MikuPos);

            Save.SavePos("CamPos", Mcam2);

            Save.SaveFloat("PosiCheck", 10);
        }

        StartCoroutine(MyMethod());

    }
}

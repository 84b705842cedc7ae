/*
 * Collects the Partitura04 sheet and settles a puzzle. When the Player enters, OnTriggerEnter
 * saves PartiCheck04 and Lvl02Puzzle01, destroys BoxPuzzle01 and starts MyMethod. MyMethod raises
 * Saveparti and shows sheet window 4, 5 or 6 for the new count. It then plays sounds, holds DanceP
 * for three seconds and destroys the pickup. On a later load, Start sees the saved flag and
 * rebuilds the solved state by removing the box, disabling a collider, removing a wall and
 * removing the pickup.
 */
using UnityEngine;
using System.Collections;

public class Partitura04 : MonoBehaviour
{

    float swp;
    int countparti;
    Animator anim;

    IEnumerator MyMethod()
    {
        try
        {
            countparti = Load.LoadInt("Saveparti");

        }
        catch {
            countparti = 0;
        }

        // This file only handles counts 4 to 6. A stored 3 becomes 4 and shows Par4Tex. A stored 0
        // becomes 1, which shows nothing but is still saved.
        countparti++;
        
        if (countparti == 4)
        {
            WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par4Tex, 170f, 7f);
        }
        if (countparti == 5)
        {
            WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par5Tex, 170f, 7f);
        }
        if (countparti == 6)
        {
            WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par6Tex, 170f, 7f);
        }

        Save.SaveInt("Saveparti", countparti);
        anim = GameObject.Find("miku").GetComponent<Animator>();

        anim.SetBool("DanceP", true);


        GameObject.Find("Partitura04").GetComponent<AudioSource>().Play();
        GameObject.Find("Partitura04").transform.Translate(100f, 100f, 100f);

        GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3f);
        anim.SetBool("DanceP", false);


        Destroy(GameObject.Find("Partitura04"));
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Save.SaveFloat("PartiCheck04", 1f);
            // The puzzle flag and the box removal happen together with the sheet flag, so all
            // three stay consistent after a reload.
            Save.SaveFloat("Lvl02Puzzle01", 1f);
            Destroy(GameObject.Find("BoxPuzzle01"));
            StartCoroutine(MyMethod());
        }
    }

    void Start()
    {

        try
        {
            swp = Load.LoadFloat("PartiCheck04");
        }
        catch {
            swp = 0;
        }

        // Start removes the same box the trigger destroys, and also disables the TNSpeakeOdds
        // collider and removes Pared02Odds2.
        if (swp == 1)
        {
            Destroy(GameObject.Find("BoxPuzzle01"));
            GameObject.Find("TNSpeakeOdds").GetComponent<BoxCollider>().enabled = false;
            Destroy(GameObject.Find("Pared02Odds2"));
            Destroy(GameObject.Find("Partitura04"));
        }
    }


}

/*
 * Handles one sheet pickup. When a Player-tagged collider enters the trigger, OnTriggerEnter saves
 * PartiCheck01 and starts MyMethod. MyMethod raises the shared Saveparti count, shows the matching
 * sheet window, plays two sounds and holds the DanceP animation for three seconds, then destroys
 * Partitura01. On scene load, Start reads the same flag and removes the pickup at once if it was
 * taken before.
 */
using UnityEngine;
using System.Collections;

public class Partitura01 : MonoBehaviour
{

    float swp;
    int countparti;
    Animator anim;
    IEnumerator MyMethod()
    {
        // If Load throws, the count starts from 0, as if no sheet had been collected yet.
        try
        {
            countparti = Load.LoadInt("Saveparti");

        }
        catch {
            countparti = 0;
        }

        // The new count picks the window. A saved 1 becomes 2 and shows Par2Tex. A count outside 1
        // to 3 shows no window but is still saved below.
        countparti++;

        if (countparti == 1)
        {
            WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par1Tex, 170f, 7f);
        }
        if (countparti == 2)
        {
            WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par2Tex, 170f, 7f);
        }
        if (countparti == 3)
        {
            WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par3Tex, 170f, 7f);
        }
        
        Save.SaveInt("Saveparti", countparti);
        anim = GameObject.Find("miku").GetComponent<Animator>();
        
        anim.SetBool("DanceP", true);
        

        GameObject.Find("Partitura01").GetComponent<AudioSource>().Play();
        GameObject.Find("Partitura01").transform.Translate(100f, 100f, 100f);
        
        GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3f);
        anim.SetBool("DanceP", false);
        

        Destroy(GameObject.Find("Partitura01"));
    }


    void OnTriggerEnter(Collider other) {
        if(other.gameObject.tag=="Player"){
            // The flag is stored before the coroutine starts, so a later load treats this sheet as
            // taken even if the three-second wait never finished.
            Save.SaveFloat("PartiCheck01", 1f);
            StartCoroutine(MyMethod());
        }
    }

   void Start()
    {

        try
        {
            swp = Load.LoadFloat("PartiCheck01");
        }
        catch {
            swp = 0;
        }

        // The exact float comparison works because OnTriggerEnter stores only 1f under this key.
        if (swp == 1)
        {
            Destroy(GameObject.Find("Partitura01"));
        }
    }
	
	
}

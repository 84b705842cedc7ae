/*
 * Collects the Partitura03 sheet. A Player-tagged collider entering the trigger saves PartiCheck03
 * and starts MyMethod. MyMethod adds one to Saveparti and shows sheet window 1, 2 or 3 for the new
 * count. It plays both audio sources, keeps DanceP on for three seconds, and then destroys the
 * pickup. Start checks PartiCheck03 on load so a collected sheet does not appear again.
 */
using UnityEngine;
using System.Collections;

public class Partitura03 : MonoBehaviour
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
            // An exception from Load counts as zero sheets collected so far.
            countparti = 0;
        }

        // For example, a stored 2 becomes 3 and shows Par3Tex. Any count other than 1, 2 or 3
        // skips the window.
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


        GameObject.Find("Partitura03").GetComponent<AudioSource>().Play();
        // Translate defaults to local space, so the object moves 100 units along each of its own
        // axes. It stays in the scene until the Destroy below.
        GameObject.Find("Partitura03").transform.Translate(100f, 100f, 100f);

        GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3f);
        anim.SetBool("DanceP", false);


        Destroy(GameObject.Find("Partitura03"));
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Saved first, so the sheet counts as taken even if the coroutine is cut short.
            Save.SaveFloat("PartiCheck03", 1f);
            StartCoroutine(MyMethod());
        }
    }

    void Start()
    {

        try
        {
            swp = Load.LoadFloat("PartiCheck03");
        }
        catch {
            swp = 0;
        }

        // Only 1f is ever written to this key, so the exact float comparison is enough.
        if (swp == 1)
        {
            Destroy(GameObject.Find("Partitura03"));
        }
    }


}

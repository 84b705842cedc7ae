/*
 * Collects the Partitura07 sheet and checks whether all three sheets of its group are taken. On
 * Player entry, OnTriggerEnter saves PartiCheck07 and Lvl03Game03 and starts MyMethod. MyMethod
 * raises Saveparti, shows window 7, 8 or 9, and plays sounds and DanceP for three seconds. It then
 * adds the three PartiCheck flags and, if the sum is 3, enables the TPisoTrain2 trigger before
 * destroying the pickup. Start removes the pickup on load if PartiCheck07 was saved.
 */
using UnityEngine;
using System.Collections;

public class Partitura07 : MonoBehaviour
{

    float swp;
    float nextlvl;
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

        // A stored 6 becomes 7 and shows Par7Tex. Counts outside 7 to 9 show no window but are
        // still saved.
        countparti++;

        if (countparti == 7)
        {
            WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par7Tex, 170f, 7f);
        }
        if (countparti == 8)
        {
            WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par8Tex, 170f, 7f);
        }
        if (countparti == 9)
        {
            WindowsManager.AddWindow(GameObject.Find("Partituras").GetComponent<TexturasSheets>().Par9Tex, 170f, 7f);
        }

        Save.SaveInt("Saveparti", countparti);
        anim = GameObject.Find("miku").GetComponent<Animator>();

        anim.SetBool("DanceP", true);


        GameObject.Find("Partitura07").GetComponent<AudioSource>().Play();
        GameObject.Find("Partitura07").transform.Translate(100f, 100f, 100f);

        GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3f);
        anim.SetBool("DanceP", false);


        // Each collected sheet stores 1f under its flag, so the sum counts collected sheets. For
        // example, 1 + 0 + 1 = 2 leaves the trigger off, and 1 + 1 + 1 = 3 turns it on.
        nextlvl = Load.LoadFloat("PartiCheck07")+ Load.LoadFloat("PartiCheck08")+ Load.LoadFloat("PartiCheck09");
        
        if (nextlvl == 3)
        {
            // Taking the last of the three sheets turns the trigger on here; on a reload with all
            // three saved, Lvl03SwithTren.Start turns it on.
            GameObject.Find("TPisoTrain2").GetComponent<BoxCollider>().enabled = true;
            
        }
        
        Destroy(GameObject.Find("Partitura07"));
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Save.SaveFloat("PartiCheck07", 1f);
            // The flag for this sheet is saved before the coroutine. So the sum read after the
            // wait already includes it.
            Save.SaveFloat("Lvl03Game03", 1f);
            StartCoroutine(MyMethod());
        }
    }

    void Start()
    {
        
        try
        {
            swp = Load.LoadFloat("PartiCheck07");
        }
        catch
        {
            swp = 0;
        }

        // Exact comparison holds because OnTriggerEnter stores only 1f under this key.
        if (swp == 1)
        {
            Destroy(GameObject.Find("Partitura07"));
        }
        
    }


}

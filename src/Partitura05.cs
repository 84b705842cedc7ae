/*
 * Collects the Partitura05 sheet. Touching the trigger as Player saves PartiCheck05 and
 * Lvl02Puzzle02, then runs MyMethod. MyMethod raises Saveparti, shows window 4, 5 or 6 for the new
 * count, plays both sounds and keeps DanceP on for three seconds. It ends by destroying
 * Partitura05. Start reads PartiCheck05 on load and removes an already collected pickup.
 */
using UnityEngine;
using System.Collections;

public class Partitura05 : MonoBehaviour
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

        // A stored 4 becomes 5 and shows Par5Tex. Counts outside 4 to 6 skip the window but are
        // still written back.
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


        GameObject.Find("Partitura05").GetComponent<AudioSource>().Play();
        // Moved 100 units along each local axis right away, since Destroy happens only after the
        // three-second wait.
        GameObject.Find("Partitura05").transform.Translate(100f, 100f, 100f);

        GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3f);
        anim.SetBool("DanceP", false);


        Destroy(GameObject.Find("Partitura05"));
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Save.SaveFloat("PartiCheck05", 1f);
            // Both flags are written before the coroutine starts, so they are saved even if it
            // never completes.
            Save.SaveFloat("Lvl02Puzzle02", 1f);
            StartCoroutine(MyMethod());
        }
    }

    void Start()
    {

        try
        {
            swp = Load.LoadFloat("PartiCheck05");
        }
        catch
        {
            swp = 0;
        }

        // Exact comparison is enough because only 1f is stored under this key.
        if (swp == 1)
        {
            Destroy(GameObject.Find("Partitura05"));
        }
    }


}

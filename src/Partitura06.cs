/*
 * Collects the Partitura06 sheet and opens a pair of doors. On Player entry, OnTriggerEnter saves
 * PartiCheck06 and Lvl02Puzzle03 and starts MyMethod. MyMethod raises Saveparti, shows window 4, 5
 * or 6, and plays sounds. Before the three-second wait, it sets Lvl02Door01 and Lvl02Door02 to
 * fixed x positions. It then ends DanceP and destroys the pickup. Start removes CubePart04 and the
 * pickup on load when the sheet was taken before.
 */
using UnityEngine;
using System.Collections;

public class Partitura06 : MonoBehaviour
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

        // A stored 5 becomes 6 and shows Par6Tex. Any count outside 4 to 6 shows no window.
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


        GameObject.Find("Partitura06").GetComponent<AudioSource>().Play();
        GameObject.Find("Partitura06").transform.Translate(100f, 100f, 100f);

        GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
        
        // Only x is replaced. y and z are read back from the door itself, so the door keeps its
        // height and depth and jumps sideways in a single frame.
        GameObject.Find("Lvl02Door01").transform.position = new Vector3(-2.150727f, GameObject.Find("Lvl02Door01").transform.position.y, GameObject.Find("Lvl02Door01").transform.position.z);
        GameObject.Find("Lvl02Door02").transform.position = new Vector3(0.1792755f, GameObject.Find("Lvl02Door02").transform.position.y, GameObject.Find("Lvl02Door02").transform.position.z);
        
        yield return new WaitForSeconds(3f);
        anim.SetBool("DanceP", false);


        Destroy(GameObject.Find("Partitura06"));
    }


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Save.SaveFloat("PartiCheck06", 1f);
            // Saving both flags up front lets Start on a later load treat the sheet as collected
            // even if the coroutine is interrupted.
            Save.SaveFloat("Lvl02Puzzle03", 1f);
            StartCoroutine(MyMethod());
        }
    }

    void Start()
    {

        try
        {
            swp = Load.LoadFloat("PartiCheck06");
        }
        catch
        {
            swp = 0;
        }

        if (swp == 1)
        {
            // On reload, CubePart04 is removed along with the pickup. The door positions set in
            // MyMethod are not applied here.
            Destroy(GameObject.Find("CubePart04"));
            Destroy(GameObject.Find("Partitura06"));
        }
    }


}

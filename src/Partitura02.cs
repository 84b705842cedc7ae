/*
 * Handles a sheet pickup that also opens doors. Entering the trigger saves PartiCheck02 and runs
 * MyMethod. MyMethod counts the sheet in Saveparti, shows its window, plays sounds and DanceP, and
 * after three seconds sets swpdoor2, moves CheckPoints and saves PosiCheck. From then on, Update
 * slides Door03 and Door04 every frame and destroys Partitura02 once Door03 passes its stop. Start
 * destroys the pickup right away when PartiCheck02 was saved earlier.
 */
using UnityEngine;
using System.Collections;

public class Partitura02 : MonoBehaviour
{
    /// <summary>
    /// Set only at the end of MyMethod, after the three-second wait. Until then Update moves
    /// nothing.
    /// </summary>
    bool swpdoor2;
    /// <summary>
    /// Stays 0 until Door03 first moves, so the Door01 sound is started on every frame before that.
    /// </summary>
    int d1;
    int countparti;
    float swp;
    public GameObject MCam;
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

        // With a saved count of 0 this becomes 1 and shows Par1Tex. Counts above 3 show no window
        // but are still saved.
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


        GameObject.Find("Partitura02").GetComponent<AudioSource>().Play();
        GameObject.Find("Partitura02").transform.Translate(100f, 100f, 100f);
        
        GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3f);
        anim.SetBool("DanceP", false);

        swpdoor2 = true;
        // The checkpoint object jumps to a fixed world position, and PosiCheck is saved as 2
        // alongside it.
        GameObject.Find("CheckPoints").transform.position = new Vector3(-53.71f, 6.225f, 172.67f);
        Save.SaveFloat("PosiCheck", 2);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Save.SaveFloat("PartiCheck02", 1f);
            StartCoroutine(MyMethod());
        }
    }

    void Update()
    {
        if(swpdoor2 == true)
        {
            if (d1 == 0)
            {
                GameObject.Find("Door01").GetComponent<AudioSource>().Play();
                
            }
            // The test reads Door03's world z, but the move below is along its local x axis. So
            // where it stops depends on how the door is rotated. It moves 0.3 units per second,
            // scaled by frame time.
            if (GameObject.Find("Door03").transform.position.z >= 166)
            {
                GameObject.Find("Door03").transform.Translate(Time.deltaTime * -0.3f, 0, 0.0f, Space.Self);
                d1 = 1;

                
                
                
            }
            else
            {
                // Runs on every frame after Door03 drops below z 166. Outside Start, this is the
                // only place Partitura02 is destroyed.
                Destroy(GameObject.Find("Partitura02"));
                
                
            }
            // Door04 moves the opposite way along its local x until its world z passes 179.1732.
            // This does not depend on Door03's progress.
            if (GameObject.Find("Door04").transform.position.z <= 179.1732)
            {
                GameObject.Find("Door04").transform.Translate(Time.deltaTime * 0.3f, 0, 0.0f, Space.Self);
            }
        }
    }

    void Start()
    {
        
        try
        {

            swp = Load.LoadFloat("PartiCheck02");
        }
        catch {
            swp = 0;
        }

        if (swp==1)
        {
            
            Destroy(GameObject.Find("Partitura02"));
           

           
        }
        

    }

}

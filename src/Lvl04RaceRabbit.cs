/*
 * Starts a race when the player clicks one of five rabbits. A left click is accepted only while
 * TexturasSheets.Conejo on varconejo is 0 and is raycast into the scene. A hit on a collider named
 * rabbitrun01 to rabbitrun05 stores that number in Conejo, shows the matching marker cube and
 * calls Randomiz. Randomiz gives each cone a random speed and starts them all; the finish handlers
 * compare their lane with Conejo and then set it back to 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Lvl04RaceRabbit : MonoBehaviour
{

    public AudioSource ready2;
    public Animator anim2;
    public GameObject cone01;
    public GameObject cone02;
    public GameObject cone03;
    public GameObject cone04;
    public GameObject cone05;
    public GameObject varconejo;
    /// <summary>
    /// Scratch value for the random speeds, read only right after each roll.
    /// </summary>
    private int swc;

    IEnumerator MikuGo()
    {
        anim2.SetBool("Saludar", true);
        ready2.Play();
        GameObject.Find("Subtitulos").GetComponent<Text>().text = "Go!!!";
        yield return new WaitForSeconds(2);
        anim2.SetBool("Saludar", false);
        GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;
    }
    void Randomiz()
    {

        // The int overload of Random.Range excludes its upper bound, so each speed is 1 to 5.
        // Example: rolls of 3, 5, 1, 5, 2 give cone02 and cone04 the top speed of 5; ties are
        // possible because each roll is independent.
        swc = Random.Range(1, 6);
        cone01.GetComponent<hoMove>().speed = swc;
        swc = Random.Range(1, 6);
        cone02.GetComponent<hoMove>().speed = swc;
        swc = Random.Range(1, 6);
        cone03.GetComponent<hoMove>().speed = swc;
        swc = Random.Range(1, 6);
        cone04.GetComponent<hoMove>().speed = swc;
        swc = Random.Range(1, 6);
        cone05.GetComponent<hoMove>().speed = swc;
        cone01.GetComponent<hoMove>().StartMove();
        cone02.GetComponent<hoMove>().StartMove();
        cone03.GetComponent<hoMove>().StartMove();
        cone04.GetComponent<hoMove>().StartMove();
        cone05.GetComponent<hoMove>().StartMove();
        // Race sound, which the finish handlers stop.
        GameObject.Find("rabbitrun01").GetComponent<AudioSource>().Play();

        // Hides both posts that the previous race's result may have left visible.
        GameObject.Find("PosteRace02").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("PosteRace03").GetComponent<MeshRenderer>().enabled = false;

        StartCoroutine(MikuGo());
    }

    void Update()
    {
        // A nonzero Conejo means a race is under way, so clicks are ignored until a finish handler
        // clears it back to 0.
        if (varconejo.GetComponent<TexturasSheets>().Conejo == 0)
        {

            if (Input.GetMouseButtonDown(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit target;

                // Only the first collider along the camera ray counts. If another collider sits in
                // front of a rabbit, the click does nothing.
                if (Physics.Raycast(ray, out target))
                {
                    if (target.collider != null)
                    {

                        if (target.collider.name == "rabbitrun01")
                        {

                            // The number stored here is the lane number a finish handler must
                            // write into Conejo2 for this pick to win.
                            varconejo.GetComponent<TexturasSheets>().Conejo = 1;
                            GameObject.Find("rabbitrun01Cube").GetComponent<MeshRenderer>().enabled = true;
                            Randomiz();

                        }
                        else
                            if (target.collider.name == "rabbitrun02")
                            {

                                varconejo.GetComponent<TexturasSheets>().Conejo = 2;
                                GameObject.Find("rabbitrun02Cube").GetComponent<MeshRenderer>().enabled = true;
                                Randomiz();
                            }
                            else
                                if (target.collider.name == "rabbitrun03")
                                {
                                    varconejo.GetComponent<TexturasSheets>().Conejo = 3;
                                    GameObject.Find("rabbitrun03Cube").GetComponent<MeshRenderer>().enabled = true;
                                    Randomiz();
                                }
                                else
                                    if (target.collider.name == "rabbitrun04")
                                    {
                                        varconejo.GetComponent<TexturasSheets>().Conejo = 4;
                                        GameObject.Find("rabbitrun04Cube").GetComponent<MeshRenderer>().enabled = true;
                                        Randomiz();
                                    }
                                    else
                                       if (target.collider.name == "rabbitrun05")
                                       {
                                           varconejo.GetComponent<TexturasSheets>().Conejo = 5;
                                             GameObject.Find("rabbitrun05Cube").GetComponent<MeshRenderer>().enabled = true;
                                           Randomiz();
                                       }
                    }
                }

            }
        }


    }
}

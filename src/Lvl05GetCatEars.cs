/*
 * Handles the cat-ears pickup and the cat guardians of level 5, choosing what to do by the
 * triggering object's name. On Start, a saved "CatPass" of 1 shows the ears on miku at once and
 * removes the pickup. Touching "CatEars2" puts the ears on miku, plays music with a subtitle, and
 * clears both afterwards. At the guardian without ears, the cats play an angry scene; with ears,
 * they play a welcome, and "CatPass" is saved. The field swm2 keeps a guardian scene from starting
 * again while one is active.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnitySampleAssets.Characters.ThirdPerson;

public class Lvl05GetCatEars : MonoBehaviour
{
    public Texture Mensaje01;
    public Texture Mensaje02;

    float swm;
    /// <summary>
    /// 0 means a guardian scene may start, and it is set to 1 when one starts. CatEntrada resets it
    /// to 0 after 3 seconds, but CatSaludos does not, so the welcome plays once per component
    /// instance.
    /// </summary>
    float swm2;

   public Animator animcat1;
    public Animator animcat2;
    public Animator animiku;
    
    IEnumerator BorrarSubs()
    {
        
       // Moving the ears far off hides them straight away and keeps them from triggering again,
       // while the object survives until the subtitle is cleared.
       GameObject.Find("CatEars").transform.position = new Vector3(400,400,400);

        yield return new WaitForSeconds(4);

       GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;

       // The two-second delay means the pickup object is gone about six seconds after it is
       // touched.
       Destroy(GameObject.Find("CatEars"),2);

    }

    IEnumerator CatEntrada()
    {

        animcat1.SetBool("CatAngry",true);

        animcat2.SetBool("CatAngry", true);

        GameObject.Find("miku").GetComponent<ThirdPersonCharacter>().enabled = false;

        GameObject.Find("miku").GetComponent<Rigidbody>().Sleep();

        animiku.SetBool("CatSaludo", true);

        yield return new WaitForSeconds(3);

        GameObject.Find("miku").GetComponent<ThirdPersonCharacter>().enabled = true;

        GameObject.Find("miku").GetComponent<Rigidbody>().WakeUp();

        animiku.SetBool("CatSaludo", false);

        animcat1.SetBool("CatAngry", false);

        animcat2.SetBool("CatAngry", false);

        swm2 = 0;

    }

    IEnumerator CatSaludos()
    {



        GameObject.Find("miku").GetComponent<ThirdPersonCharacter>().enabled = false;

        GameObject.Find("miku").GetComponent<Rigidbody>().Sleep();

        animcat1.SetBool("CatSaludo", true);

        animcat2.SetBool("CatSaludo", true);

        animiku.SetBool("CatSaludo", true);

        GameObject.Find("CatLand").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(3);

        GameObject.Find("miku").GetComponent<ThirdPersonCharacter>().enabled = true;

        GameObject.Find("miku").GetComponent<Rigidbody>().WakeUp();

        animiku.SetBool("CatSaludo", false);

        animcat1.SetBool("CatSaludo", false);

        animcat2.SetBool("CatSaludo", false);


    }

    void Start()
    {

        try
        {
            swm = Load.LoadFloat("CatPass");
        }
        catch
        {

            swm = 0;


        }

        // With a saved pass, the ears are already worn at load, so the guardian goes straight to
        // its welcome branch.
        if (swm == 1)
        {

            GameObject.Find("CatEarsMiku").GetComponent<MeshRenderer>().enabled = true;

            Destroy(GameObject.Find("CatEars"));
        }


    }

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {

            if (name == "CatEars2")
            {

                // The enabled state of this renderer is the in-level record that the ears were
                // picked up; both guardian branches check it.
                GameObject.Find("CatEarsMiku").GetComponent<MeshRenderer>().enabled = true;

                GameObject.Find("Guardian2").GetComponent<AudioSource>().Play();

                GameObject.Find("Subtitulos").GetComponent<Text>().text = "Music: Nyanyanyanyanyanyanya! © Producer daniwell-P";

                StartCoroutine(BorrarSubs());


            }

            else if (name == "TrigerCatGuardian" && !GameObject.Find("CatEarsMiku").GetComponent<MeshRenderer>().enabled && swm2 == 0) {

                // Without ears, the guardian shows Mensaje01 and the angry scene. swm2 set to 1
                // blocks a repeat until CatEntrada clears it three seconds later.
                WindowsManager.AddWindow(Mensaje01, 170, 7);

                GetComponent<AudioSource>().Play();

                 swm2 = 1;

                StartCoroutine(CatEntrada());

           }

            else if (GameObject.Find("CatEarsMiku").GetComponent<MeshRenderer>().enabled)
            {
                if (swm2 == 0)
                {
                    // With ears, this welcome runs only while swm2 is 0.
                    WindowsManager.AddWindow(Mensaje02, 170, 7);

                    GameObject.Find("Guardian1").GetComponent<AudioSource>().Play();

                    StartCoroutine(CatSaludos());

                    swm2 = 1;
                    
                }

                // Saved only when no pass was loaded at start; swm is not set here, so each later entry with
                // the ears saves the same 1 again.
                if (swm == 0)
                {

                    Save.SaveFloat("CatPass", 1);

                }

            }

        }
    }
}

/*
 * Handles the Level 5 chibi collectible, keyed by ach10 and MikuFigure. If ach10 loads as 1, Start
 * destroys the figure. A player touch saves ach10 as 1, queues the achievement window, plays the
 * audio and subtitle, and starts Chibi. Chibi moves the figure aside and removes it with the
 * subtitle after three seconds.
 */
using UnityEngine;
using System.Collections;

public class GetMikuChibiLvl05 : MonoBehaviour {


    public AudioSource audiochi; //El audio de felicitar.


    public Texture ach4Tex; // Windows de la nota de adquirir chibi.
    float swch;

    void Start () {
           try
           {
               swch = Load.LoadFloat("ach10");
           }
           catch
            {
                swch = 0;
            }

           if(swch == 1){
               Destroy(GameObject.Find("MikuFigure"));
           }



	
	
	}

    
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {

            Save.SaveFloat("ach10", 1);///Logro 10 completado :D

            WindowsManager.AddWindow(ach4Tex, 170.0f, 7.0f);

            audiochi.Play();
            GameObject.Find("Subtitulos").GetComponent<UnityEngine.UI.Text>().text = "Well, very nice";
            StartCoroutine(Chibi());


        }
    }


    IEnumerator Chibi()
    {

        GameObject.Find("MikuFigure").transform.Translate(100, 100, 100);


        // WaitForSeconds counts scaled game time, so a paused game also delays the cleanup.
        yield return new WaitForSeconds(3);
        GameObject.Find("Subtitulos").GetComponent<UnityEngine.UI.Text>().text = "";
        Destroy(GameObject.Find("MikuFigure"));

    }


}

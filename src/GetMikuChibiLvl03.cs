/*
 * Handles the Level 3 chibi collectible, keyed by ach6 and MikuFigure2. A saved 1 destroys the
 * figure at load. Entering the trigger saves the flag, adds a window, plays audiochi and sets a
 * subtitle. Chibi shifts the figure aside, then after three seconds clears the text and destroys
 * the figure.
 */
using UnityEngine;
using System.Collections;

public class GetMikuChibiLvl03 : MonoBehaviour {


    public AudioSource audiochi; //El audio de felicitar.


    public Texture ach4Tex; // Windows de la nota de adquirir chibi.
    float swch;

    void Start () {
           try
           {
               swch = Load.LoadFloat("ach6");
           }
           catch
            {
                swch = 0;
            }

           if(swch == 1){
               Destroy(GameObject.Find("MikuFigure2"));
           }



	
	
	}

    
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {

            Save.SaveFloat("ach6", 1);///Logro 6 completado :D

            WindowsManager.AddWindow(ach4Tex, 170.0f, 7.0f);


            audiochi.Play();
            GameObject.Find("Subtitulos").GetComponent<UnityEngine.UI.Text>().text = "Well, very nice";
            StartCoroutine(Chibi());


        }
    }


    IEnumerator Chibi()
    {

        GameObject.Find("MikuFigure2").transform.Translate(100, 100, 100);


        // WaitForSeconds counts scaled game time, so a paused game also delays the cleanup.
        yield return new WaitForSeconds(3);
        GameObject.Find("Subtitulos").GetComponent<UnityEngine.UI.Text>().text = "";
        Destroy(GameObject.Find("MikuFigure2"));

    }


}

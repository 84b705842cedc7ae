/*
 * Drives a lift. While the player stands in the trigger, horizontal input raises or lowers
 * PisoElevar at one unit per second, spinning two gear meshes and playing a chain sound. When the
 * player leaves, the floor sinks back by itself until it is below 5.94, and then the gears are
 * hidden. swrt carries the in-trigger state from the trigger callbacks to Update.
 * Escenario3SubirPiso turns this component off on PisoTriEsc3, and entering this trigger turns it
 * back on.
 */
using UnityEngine;

public class Escenario3RotarPiso : MonoBehaviour {

    /// <summary>
    /// Set true on the player's trigger entry and false on exit; Update reads it every frame to
    /// choose between player control and the automatic sink.
    /// </summary>
    public bool swrt;
    private AudioSource audiochain1; /// Pista 1 Audio.
    private AudioSource audiochain2; /// Pista 2 Audio.

    private GameObject PisoTriEsc3;
    private GameObject Gear01;
    private GameObject Gear02;
    private GameObject PisoElevar;
	
	void Start () {
        swrt = false;
        audiochain1 = GameObject.Find("PisoElevar").GetComponent<AudioSource>();
        audiochain2 = GameObject.Find("PisoTriEsc3").GetComponent<AudioSource>();
        Gear01 = GameObject.Find("Gear01");
        Gear02 = GameObject.Find("Gear02");
        PisoElevar = GameObject.Find("PisoElevar");
        PisoTriEsc3 = GameObject.Find("PisoTriEsc3");
        
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            swrt = true;
            // Turns the copy on PisoTriEsc3 back on, undoing Escenario3SubirPiso, so its Update
            // moves the floor again.
            PisoTriEsc3.GetComponent<Escenario3RotarPiso>().enabled = true;
        }
               
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            swrt = false;
        }

    }


	
	void Update () {
        
        if (swrt)
        {
            if ((UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal") != 0 || UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Vertical") != 0))
            {
                // The height is checked before moving, so the floor can pass 13 by up to one
                // frame's step. At 60 frames per second that step is about 0.017.
                if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal") > 0 && PisoElevar.transform.position.y <= 13)
                {
                    Gear01.GetComponent<MeshRenderer>().enabled = true;
                    Gear02.GetComponent<MeshRenderer>().enabled = true;

                    Gear01.transform.Rotate(new Vector3(0, 0, -10) * Time.deltaTime);
                    Gear02.transform.Rotate(new Vector3(0, 0, 10) * Time.deltaTime);

                    PisoElevar.transform.Translate(0, Time.deltaTime * 1, 0, Space.World);
                    if (!audiochain1.isPlaying)
                    {
                        audiochain1.Play();
                    }




                }
                else if (UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal") < 0)
                {
                    // Lowering stops at 5.93 while the player controls it, but the automatic sink
                    // below stops at 5.94. Both can overshoot by one frame's step.
                    if (PisoElevar.transform.position.y >= 5.93)
                    {
                        Gear01.GetComponent<MeshRenderer>().enabled = true;
                        Gear02.GetComponent<MeshRenderer>().enabled = true;

                        Gear01.transform.Rotate(new Vector3(0, 0, 10) * Time.deltaTime);
                        Gear02.transform.Rotate(new Vector3(0, 0, -10) * Time.deltaTime);

                        PisoElevar.transform.Translate(0, Time.deltaTime * -1, 0, Space.World);
                        if (!audiochain2.isPlaying)
                        {
                            audiochain2.Play();
                        }


                    }

                }
            }
            else
            {

                // With no input the gears are hidden. Input that selects neither branch, such as
                // vertical input only or a limit already reached, leaves the gears as they were.
                Gear01.GetComponent<MeshRenderer>().enabled = false;
                Gear02.GetComponent<MeshRenderer>().enabled = false;

            }


        } else if (PisoElevar.transform.position.y >= 5.94)
        {
            // The player has left, so the floor sinks on its own at one unit per second. From a
            // height of 10 it takes about four seconds to reach 5.94.
            PisoElevar.transform.Translate(0, Time.deltaTime * -1, 0, Space.World);
            
            Gear01.transform.Rotate(new Vector3(0, 0, 10) * Time.deltaTime);
            Gear02.transform.Rotate(new Vector3(0, 0, -10) * Time.deltaTime);
            
            if (!audiochain2.isPlaying)
            {
                audiochain2.Play();
            }

        }
        else 
        {

            Gear01.GetComponent<MeshRenderer>().enabled = false;
            Gear02.GetComponent<MeshRenderer>().enabled = false;

        }
           


       

	}
}

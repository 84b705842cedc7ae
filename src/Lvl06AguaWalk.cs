/*
 * Slows the player while they are in the water trigger and plays a water sound while they move. On
 * entry, the animation speed is halved, the sound starts, and a two-second cat-anger animation
 * plays with the Conejo clip. While the player is inside, Update restarts the sound whenever there
 * is movement input. On exit, normal speed is restored, the sound stops and the flag is cleared.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.CrossPlatformInput;
using UnitySampleAssets.Characters.ThirdPerson;

public class Lvl06AguaWalk : MonoBehaviour {

    /// <summary>
    /// True only between the player's entry and exit, and it enables the sound loop in Update.
    /// </summary>
    bool swwlk;

    public Animator animcatangry;


    IEnumerator CatAngry()
    {
        GameObject.Find("Conejo").GetComponent<AudioSource>().Play();

        animcatangry.SetBool("CatAngry",true);

        yield return new WaitForSeconds(2);

        animcatangry.SetBool("CatAngry", false);
    }

    void Update()
    {

        if (swwlk)
        {

            // Any nonzero stick or key input restarts the sound if it has stopped; nothing stops
            // it when the input ends.
            if (CrossPlatformInputManager.GetAxis("Horizontal") != 0 || CrossPlatformInputManager.GetAxis("Vertical") != 0)
            {

                if (!GetComponent<AudioSource>().isPlaying)
                {
                    GetComponent<AudioSource>().Play();

                }
            }



        }

    }

    void Start()
    { }

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {


            // Reads the character component from the object that entered. The exit handler sets
            // the multiplier back to 1.
            other.GetComponent<ThirdPersonCharacter>().animSpeedMultiplier = 0.5f;

            GetComponent<AudioSource>().Play();

            swwlk = true;

            // A new anger coroutine starts on every player entry.
            StartCoroutine(CatAngry()); 
        }

    }

    void OnTriggerExit(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
        
            other.GetComponent<ThirdPersonCharacter>().animSpeedMultiplier = 1f;

            GetComponent<AudioSource>().Stop();

            // Clearing the flag stops Update from restarting the sound after exit.
            swwlk = false;


        }

    }

}

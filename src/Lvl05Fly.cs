/*
 * Plays a ten-second firefly scene when the player enters the trigger. During it, the player's
 * input is turned off and the character's look weight is set to zero. Afterwards the animator flag
 * is cleared and input and look weight are restored.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.CrossPlatformInput;
using UnitySampleAssets.Characters.ThirdPerson;

public class Lvl05Fly : MonoBehaviour {

    public Animator anim;

    IEnumerator MyMethod()
    {

        anim.SetBool("Luciernagas", true);
        
        gameObject.GetComponent<AudioSource>().Play();

        // Only the user-control component is disabled; ThirdPersonCharacter itself stays active
        // while input is cut off.
        GameObject.Find("miku").GetComponent<ThirdPersonUserControl>().enabled = false;

        // The look weight goes from 0 to 1 after the wait, so the head stops tracking for the
        // whole scene.
        GameObject.Find("miku").GetComponent<ThirdPersonCharacter>().lookWeight = 0;

        GameObject.Find("SunLight").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(10);
        
        anim.SetBool("Luciernagas", false);

        GameObject.Find("miku").GetComponent<ThirdPersonUserControl>().enabled = true;

        GameObject.Find("miku").GetComponent<ThirdPersonCharacter>().lookWeight = 1;

     

    }

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {

            // Each entry restarts the 10 seconds, so control comes back 10 seconds after the last.
            StopAllCoroutines();
            StartCoroutine(MyMethod()); 

        }
    }

}

/*
 * Records a checkpoint when a Player enters and restores the matching scene state on the next
 * load. Entering saves PosiCheck as 8 along with the player's and MCam's positions, stops the
 * train's sound and smoke, and removes CheckPoints three seconds later. Start reads PosiCheck back
 * and, when it is 8, applies the end state directly: walls on, train floor off, flowers playing
 * and the train moved.
 */
using System.Collections;
using UnityEngine;

public class Lvl03CheckPoint : MonoBehaviour
{
    public GameObject CheckPos;
    public GameObject MCam;
    public GameObject Check;
    public GameObject CheckPoints;
    private float swp;

    private IEnumerator DestruyeCheck()
    {
        GameObject.Find("CheckPoints").transform.position = new Vector3(0f, 0f, 0f);
        yield return new WaitForSeconds(3f);
        Destroy(GameObject.Find("CheckPoints"));
    }

    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            Check.GetComponent<AudioSource>().Play();
            GameObject.Find("AudioTrain02").GetComponent<AudioSource>().Stop();
            GameObject.Find("TrainSmoke").GetComponent<ParticleSystem>().Stop();
            Save.SaveFloat("PosiCheck", 8f);
            Save.SavePos("MikuPos", other.gameObject);
            Save.SavePos("CamPos", MCam);
            GameObject.Find("G02Flowers").GetComponent<ParticleSystem>().Play();
            StartCoroutine(DestruyeCheck());
        }
    }

    // Use this for initialization
    private void Start()
    {
        GameObject.Find("DualTouchMobileControls2").GetComponent<Canvas>().enabled = false;
        try
        {
            swp = Load.LoadFloat("PosiCheck");
        }
        catch
        {
            swp = 0f;
        }
        // A failing load falls back to 0, so only a saved 8 takes this branch; any other value
        // leaves the scene as placed.
        if (swp == 8f)
        {
            GameObject.Find("ParedTrain03").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("ParedTrain04").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("TPisoTrain").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("G02Flowers").GetComponent<ParticleSystem>().Play();
            // Space.World makes the -253.8 shift run along world x whatever the train's rotation.
            GameObject.Find("Train").transform.Translate(-253.8f, 0f, 0f, Space.World);
            Destroy(GameObject.Find("CheckPoints"));
        }
    }
}

/*
 * A trigger script used on several level objects, where the object's own name, not what enters,
 * decides what a touch does. Any collider entering runs OnTriggerEnter, which goes through a chain
 * of separate name checks. Ordinary names reveal a matching "T"-prefixed mesh and save MikuPos as
 * the checkpoint. A few special names run set pieces that move corridor objects to one fixed
 * point, start sounds and particles, and destroy scene objects. The BarsActive01 piece also starts
 * MyMethod2, a two-second greeting that ends by removing that trigger.
 */
using UnityEngine;
using System.Collections;

public class Lvl10PisoLuz : MonoBehaviour
{
    public GameObject MHeartsPick;
    /// <summary>
    /// Its placement is stored under the key MikuPos as the checkpoint, and Lvl10PosIni reads the
    /// same key back on respawn and on reload.
    /// </summary>
    public GameObject MikuPos;

    private Animator anim;

    /// <summary>
    /// Hearts and the Saludar flag go on together, and both go off after the wait. When this runs,
    /// this script's object is itself named BarsActive01, and destroying a GameObject ends the
    /// coroutines running on it, so the destroy comes last.
    /// </summary>
    IEnumerator MyMethod2()
    {
        MHeartsPick.GetComponent<ParticleSystem>().Play();
        GameObject.Find("miku").GetComponent<Animator>().SetBool("Saludar", true);
        yield return new WaitForSeconds(2);
        MHeartsPick.GetComponent<ParticleSystem>().Stop();
        GameObject.Find("miku").GetComponent<Animator>().SetBool("Saludar", false);
        Destroy(GameObject.Find("BarsActive01"));
    }

    void OnTriggerEnter(Collider other)
    {
        // Every other name counts as a plain tile: a tile named X reveals the mesh of TX (Bars10
        // reveals TBars10) and saves the checkpoint. PisoEnd is excluded and has no block below,
        // so entering it does nothing. Bars10 and Bars13 are not excluded, so they get this step
        // as well as their own blocks.
        if (this.name != "PisoEnd"
            && this.name != ("BarsActive01")
            && this.name != ("BarsActiveE")
            && this.name != ("Publico")
            && this.name != ("BarsLamp"))
        {
            GameObject.Find("T" + this.name).GetComponent<MeshRenderer>().enabled = true;
            Save.SavePos("MikuPos", MikuPos); 
        }       
        // The isPlaying check stops a second entry from restarting the track. The camera's music
        // is stopped so the two don't overlap, and Lvl10Sing stops this source again when the song
        // starts.
        if (this.name == ("Bars10") && !this.GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("MainCamera").GetComponent<AudioSource>().Stop();
            this.GetComponent<AudioSource>().Play();
        }
        // Every corridor move in this method uses this same fixed point. The block ends by
        // destroying the object found under this trigger's own name.
        if (this.name == ("Bars13"))
        {
            GameObject.Find("Pasillo").transform.position = new Vector3(-0.5790933f, 4.132822f, 202.6644f);
            GameObject.Find("Pasillo3").transform.position = new Vector3(-0.5790933f, 4.132822f, 202.6644f);
            GameObject.Find("TBarsCrow").GetComponent<AudioSource>().Play();
            GameObject.Find("Glitters").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Bars2").GetComponent<AudioSource>().Play();
            GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
            Save.SavePos("MikuPos", MikuPos);
            Destroy(GameObject.Find("Bars13"));
        }
        // As the final checkpoint, it also stores Fin = 1. Lvl10PosIni.Start reads Fin on the next
        // load to re-enable Barrera and restore this position instead of overwriting it. The
        // destroys then clear the earlier parts of the level, ending with this trigger's own name.
        if (this.name == ("BarsActiveE"))
        {
            Save.SavePos("MikuPos", MikuPos);
            Save.SaveFloat("Fin", 1);
            GameObject.Find("Pasillo").transform.position = new Vector3(-0.5790933f, 4.132822f, 202.6644f);
            GameObject.Find("Pasillo3").transform.position = new Vector3(-0.5790933f, 4.132822f, 202.6644f);
            GameObject.Find("Glitters").GetComponent<ParticleSystem>().Play();
            GameObject.Find("TBarsCrow").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("Figmas"));
            Destroy(GameObject.Find("Chrome"));
            Destroy(GameObject.Find("Lvl10sphere"));
            Destroy(GameObject.Find("Lvl10Box"));
            Destroy(GameObject.Find("Laptos"));
            Destroy(GameObject.Find("Eternal03"));
            Destroy(GameObject.Find("Eternal02"));
            Destroy(GameObject.Find("Eternal01"));
            Destroy(GameObject.Find("PisoStart"));
            Destroy(GameObject.Find("PisoStart2"));
            Destroy(GameObject.Find("PisoStart3"));
            Destroy(GameObject.Find("Roceta"));
            Destroy(GameObject.Find("Roceta (2)"));
            Destroy(GameObject.Find("Partitura28"));
            Destroy(GameObject.Find("Partitura29"));
            Destroy(GameObject.Find("Partitura30"));
            Destroy(GameObject.Find("BarsActiveE"));
        }
        // MyMethod2 runs alongside these effects, so the greeting ends and BarsActive01 is
        // destroyed two seconds after the fireworks, magma and music start.
        if (this.name == ("BarsActive01"))
        {
            GameObject.Find("Pasillo2").transform.position = new Vector3(-0.5790933f, 4.132822f, 202.6644f);
            GameObject.Find("BarsLamp").GetComponent<AudioSource>().Play();
            GameObject.Find("BarsLampCrowd").GetComponent<AudioSource>().Play();
            GameObject.Find("FireworksG01").GetComponent<ParticleSystem>().Play();
            GameObject.Find("FireworksG02").GetComponent<ParticleSystem>().Play();
            GameObject.Find("FireworksG03").GetComponent<ParticleSystem>().Play();
            GameObject.Find("FireworksG01").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("Lvl10Tubo"));
            Destroy(GameObject.Find("Appear02 (4)"));
            StartCoroutine(MyMethod2());
            GameObject.Find("Bars2").GetComponent<AudioSource>().Play();
            GameObject.Find("Partituras").GetComponent<AudioSource>().Play();
            GameObject.Find("Magma Burst (1)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (2)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (3)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (4)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (5)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (6)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (7)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (8)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (9)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (10)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (11)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (12)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma").GetComponent<AudioSource>().Play();
        }
        // Pasillo3, which the Bars13 and BarsActiveE blocks move to the shared point, is removed
        // here once Pasillo4 takes that point.
        if (this.name == ("Publico"))
        {
            GameObject.Find("Pasillo4").transform.position = new Vector3(-0.5790933f, 4.132822f, 202.6644f);
            Destroy(GameObject.Find("Pasillo3"));
        }
        // Replays only the magma sound and bursts, without the corridor move and fireworks of
        // BarsActive01.
        if (this.name == ("BarsLamp"))
        {
            GameObject.Find("Magma").GetComponent<AudioSource>().Play();
            GameObject.Find("Magma Burst (1)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (2)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (3)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (4)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (5)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (6)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (6)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (7)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (8)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (9)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (10)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (11)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (12)").GetComponent<ParticleSystem>().Play();
        }
    }
}

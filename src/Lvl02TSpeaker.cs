/*
 * Drives four speaker trigger zones from one component, choosing its behaviour by the name of the
 * object it sits on. For the three plain speakers, a Player entering starts that speaker's audio
 * and ring effect, and leaving stops both. The Odds zone does more on entry. It switches cameras,
 * enables Lvl02SoundOctava on KeyTriggers, hides two control canvases and resets the keys. It then
 * launches ten coroutines that start together, each waiting its own delay, so the keys recolour
 * one by one until the sequence ends at eight seconds. The swin flag is set on entry and cleared
 * on exit, and the last coroutine copies it into swstart.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Lvl02TSpeaker : MonoBehaviour
{
    /// <summary>
    /// Each audio source is used only by the branch whose object name matches it: audio1 for
    /// TNSpeake01, audio2 for TNSpeake02, audio3 for TNSpeake03 and audio4 for TNSpeakeOdds.
    /// </summary>
    public AudioSource audio1;
    public AudioSource audio2;
    public AudioSource audio3;
    public AudioSource audio4;
    /// <summary>
    /// Only the TNSpeakeOdds branch uses these cameras: entering disables camodds1 and enables
    /// camodds2, and nothing in this component switches them back.
    /// </summary>
    public Camera camodds1;
    public Camera camodds2;
    /// <summary>
    /// In this component swstart is written only by the final coroutine and by leaving the Odds
    /// zone. It ends the sequence true only if the player was still inside when the sequence
    /// finished.
    /// </summary>
    public bool swstart;
    /// <summary>
    /// True from entering the Odds zone until leaving it; it is read once, at the end of the
    /// sequence.
    /// </summary>
    private bool swin;

    /// <summary>
    /// All ten Notas coroutines are started in the same frame, so each delay is an absolute offset
    /// into the sequence rather than a wait after the previous step. For example, CTKeySol turns at
    /// 0.2 s and CTKeyMi at 1 s.
    /// </summary>
    private IEnumerator Notas01()
    {
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("Subtitulos").GetComponent<Text>().text = "Music: Odds & Ends © Producer ryo (supercell)";
        GameObject.Find("CTKeySol").GetComponent<Renderer>().material.color = new Color32(0, 255, 70, 0);
    }

    private IEnumerator Notas02()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("CTKeyMi").GetComponent<Renderer>().material.color = new Color32(180, 0, 117, 0);
    }

    private IEnumerator Notas03()
    {
        yield return new WaitForSeconds(1.7f);
        GameObject.Find("CTKeyRe2").GetComponent<Renderer>().material.color = new Color32(0, 255, 255, 0);
    }

    private IEnumerator Notas04()
    {
        yield return new WaitForSeconds(2.3f);
        GameObject.Find("CTKeySi").GetComponent<Renderer>().material.color = new Color32(255, 0, 0, 0);
    }

    private IEnumerator Notas05()
    {
        yield return new WaitForSeconds(3.3f);
        GameObject.Find("CTKeyDo").GetComponent<Renderer>().material.color = new Color32(230, 255, 70, 0);
    }

    private IEnumerator Notas06()
    {
        yield return new WaitForSeconds(4f);
        GameObject.Find("CTKeyLa").GetComponent<Renderer>().material.color = new Color32(18, 0, 113, 0);
    }

    private IEnumerator Notas07()
    {
        yield return new WaitForSeconds(4.5f);
        GameObject.Find("CTKeyFa").GetComponent<Renderer>().material.color = new Color32(0, 255, 255, 0);
    }

    private IEnumerator Notas08()
    {
        yield return new WaitForSeconds(5.5f);
        GameObject.Find("CTKeyDo2").GetComponent<Renderer>().material.color = new Color32(67, 49, 123, 0);
    }

    private IEnumerator Notas09()
    {
        yield return new WaitForSeconds(6.2f);
        GameObject.Find("CTKeyRe").GetComponent<Renderer>().material.color = new Color32(180, 153, 0, 0);
        // Toggling Canvas.enabled instead of deactivating the GameObject keeps the object
        // findable, because GameObject.Find skips inactive objects.
        GameObject.Find("DualTouchMobileControls2").GetComponent<Canvas>().enabled = true;
    }



    private IEnumerator Notas10()
    {
        // At eight seconds, after the last key has turned at 6.2 s, the subtitle is cleared and
        // every key is reset to white.
        yield return new WaitForSeconds(8f);
        {
            GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;
            GameObject.Find("CTKeyDo").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            GameObject.Find("CTKeyRe").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            GameObject.Find("CTKeyMi").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            GameObject.Find("CTKeyFa").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            GameObject.Find("CTKeySol").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            GameObject.Find("CTKeyLa").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            GameObject.Find("CTKeySi").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            GameObject.Find("CTKeyDo2").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            GameObject.Find("CTKeyRe2").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
            // Example: if the player left the zone at 5 s, OnTriggerExit set swin to false, so
            // swstart ends false. Staying in the zone for the full eight seconds leaves swstart
            // true.
            swstart = swin;
        }
    }

    // Use this for initialization
    private void Start()
    {
        // Each instance stops all four ring effects on start, so no ring effect plays until a
        // Player enters a zone.
        GameObject.Find("RingsEfect01").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("RingsEfect02").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("RingsEfect03").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("RingsEfect04").GetComponent<ParticleSystem>().Stop();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            if (this.name == "TNSpeake01")
            {
                // The isPlaying check keeps a re-entry from restarting a clip that is already
                // playing. The ring effect's Play is called on every entry regardless.
                if (!audio1.isPlaying)
                    audio1.Play();
                GameObject.Find("RingsEfect01").GetComponent<ParticleSystem>().Play();
            }
            else if (this.name == "TNSpeake02")
            {
                if (!audio2.isPlaying)
                    audio2.Play();
                GameObject.Find("RingsEfect02").GetComponent<ParticleSystem>().Play();
            }
            else if (this.name == "TNSpeake03")
            {
                if (!audio3.isPlaying)
                    audio3.Play();
                GameObject.Find("RingsEfect03").GetComponent<ParticleSystem>().Play();
            }
            else if (this.name == "TNSpeakeOdds")
            {
                if (!audio4.isPlaying)
                    audio4.Play();
                GameObject.Find("RingsEfect04").GetComponent<ParticleSystem>().Play();
                camodds1.enabled = false;
                camodds2.enabled = true;
                // Enabling the key component and hiding both control canvases hands input over to
                // the key layout. DualTouchMobileControls2 is shown later, by Notas09.
                GameObject.Find("KeyTriggers").GetComponent<Lvl02SoundOctava>().enabled = true;
                GameObject.Find("MobileSingleStickControlRig").GetComponent<Canvas>().enabled = false;
                GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled = false;
                GameObject.Find("CTKeyDo").GetComponent<Renderer>().material.color   = new Color32(255, 255, 255, 0);
                GameObject.Find("CTKeyRe").GetComponent<Renderer>().material.color   = new Color32(255, 255, 255, 0);
                GameObject.Find("CTKeyMi").GetComponent<Renderer>().material.color   = new Color32(255, 255, 255, 0);
                GameObject.Find("CTKeyFa").GetComponent<Renderer>().material.color   = new Color32(255, 255, 255, 0);
                GameObject.Find("CTKeySol").GetComponent<Renderer>().material.color  = new Color32(255, 255, 255, 0);
                GameObject.Find("CTKeyLa").GetComponent<Renderer>().material.color   = new Color32(255, 255, 255, 0);
                GameObject.Find("CTKeySi").GetComponent<Renderer>().material.color   = new Color32(255, 255, 255, 0);
                GameObject.Find("CTKeyDo2").GetComponent<Renderer>().material.color  = new Color32(255, 255, 255, 0);
                GameObject.Find("CTKeyRe2").GetComponent<Renderer>().material.color  = new Color32(255, 255, 255, 0);
                // Disabling this collider removes the wall for the rest of the scene; nothing in
                // this component re-enables it.
                GameObject.Find("Pared02Odds").GetComponent<BoxCollider>().enabled = false;
                // Every entry stops the sequence of an earlier entry and starts a fresh one.
                swin = true;
                StopAllCoroutines();
                StartCoroutine(Notas01());

                StartCoroutine(Notas02());
                StartCoroutine(Notas03());
                StartCoroutine(Notas04());
                StartCoroutine(Notas05());
                StartCoroutine(Notas06());
                StartCoroutine(Notas07());
                StartCoroutine(Notas08());
                StartCoroutine(Notas09());
                StartCoroutine(Notas10());
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            if (this.name == "TNSpeake01")
            {
                // Stop cuts the clip off at once, so entering again plays it from the start.
                audio1.Stop();
                GameObject.Find("RingsEfect01").GetComponent<ParticleSystem>().Stop();
            }
            else if (this.name == "TNSpeake02")
            {
                audio2.Stop();
                GameObject.Find("RingsEfect02").GetComponent<ParticleSystem>().Stop();
            }
            else if (this.name == "TNSpeake03")
            {
                audio3.Stop();
                GameObject.Find("RingsEfect03").GetComponent<ParticleSystem>().Stop();
            }
            else if (this.name == "TNSpeakeOdds")
            {
                // Leaving the Odds zone keeps its audio and effects running; only the flags are
                // cleared.
                swstart = false;
                swin = false;
            }
        }
    }
}

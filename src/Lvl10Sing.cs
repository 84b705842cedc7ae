/*
 * Plays the level's closing song when anything enters the trigger. OnTriggerEnter freezes the
 * player, switches the music and starts the timers. SingMiku launches one 43-second pass of
 * coroutines, each of which waits a fixed time and then cuts to one camera. At 43 seconds
 * MyMethod11 either starts the next pass or, once credito is above 15, starts EndGame. credito is
 * the counter these coroutines share, and each credit window shows only at a set value of it, so
 * the windows appear in order across five passes.
 */
using UnityEngine;
using System.Collections;
using UnitySampleAssets.Characters.ThirdPerson;

public class Lvl10Sing : MonoBehaviour
{
    public Animator anim;
    public GameObject MHeartsPick;
    /// <summary>
    /// Each cut enables one of these eight cameras and disables the other seven, so exactly one is
    /// live after every switch.
    /// </summary>
    public Camera cam0, cam1, cam2, cam3, cam4, cam5, cam6, cam7;
    public Texture ach15Tex;
    public Texture cdt01, cdt02, cdt03, cdt04, cdt05, cdt06, cdt07;
    /// <summary>
    /// credito is the progress counter shared by all timers. swsing stays 1 from trigger entry
    /// until Update sees the song stop, and the other three fields hold scratch values.
    /// </summary>
    private float swnxt, swch, swsing, credito,complete;

    void Update()
    {
        // Because swsing is cleared, this runs once after the song's source stops: Micro drops to
        // half volume, Micro2 stops and the dance goes from Lvl10Dance03 back to Lvl10Dance00.
        if (!this.GetComponent<AudioSource>().isPlaying && swsing == 1)
        {
            GameObject.Find("Micro").GetComponent<AudioSource>().volume = 0.5f;
            GameObject.Find("Micro2").GetComponent<AudioSource>().Stop();
            swsing = 0;
            anim.SetBool("Lvl10Dance03",false);
            anim.SetBool("Lvl10Dance00",true);
        }
    }

    /// <summary>
    /// Each pass has ten timers measured from this call, cutting at 5, 8, 11, 14, 17, 20, 25, 33,
    /// 36 and 39 seconds. MyMethod11 adds the 30-second MyMethod12 from the second pass on.
    /// </summary>
    void SingMiku()
    {
        StartCoroutine(MyMethod0());
        StartCoroutine(MyMethod2());
        StartCoroutine(MyMethod3());
        StartCoroutine(MyMethod4());
        StartCoroutine(MyMethod5());
        StartCoroutine(MyMethod6());
        StartCoroutine(MyMethod7());
        StartCoroutine(MyMethod8());
        StartCoroutine(MyMethod9());
        StartCoroutine(MyMethod10());
    }

    IEnumerator MyMethod3()
    {              
        yield return new WaitForSeconds(5);

        // On the first pass credito goes 0 → 1 here. MyMethod2's one increment per pass lifts it
        // 1 → 5 by the fourth pass, and MyMethod10 at 39 seconds of that pass moves it 5 → 6.
        if (credito == 0)
        {
            WindowsManager.AddWindow(cdt01, 340, 7); 
            credito = 1;
        }

        // On the fifth pass 6 → 7 here at 5 seconds, so MyMethod2 at 8 seconds sees 7 and shows
        // cdt03.
        if (credito == 6) { credito++; }

        cam7.enabled = true;
        cam0.enabled = false;
        cam5.enabled = false;
        cam1.enabled = false;
        cam2.enabled = false;
        cam3.enabled = false;
        cam4.enabled = false;
        cam6.enabled = false;
    }
    IEnumerator MyMethod2()
    {              
        yield return new WaitForSeconds(8);

        if (credito == 7)
        {
            WindowsManager.AddWindow(cdt03, 240, 7);
        }
        // This is the only increment that always runs, so it drives passes one to four, leaving
        // credito at 2, 3, 4 and 5 at the 8-second mark of each.
        credito++;

        cam4.enabled = true;
        cam0.enabled = false;
        cam1.enabled = false;
        cam3.enabled = false;
        cam2.enabled = false;
        cam5.enabled = false;
        cam6.enabled = false;
        cam7.enabled = false;
    }
    IEnumerator MyMethod4()
    {              
        yield return new WaitForSeconds(11);

        cam0.enabled = true;
        cam2.enabled = false;
        cam1.enabled = false;
        cam4.enabled = false;
        cam3.enabled = false;
        cam5.enabled = false;
        cam6.enabled = false;
        cam7.enabled = false;
    }
    IEnumerator MyMethod5()
    {              
        yield return new WaitForSeconds(14);

        // These checks match only on the fifth pass, when the counter goes 8 → 9 at 14 s, 9 → 10
        // at 17 s, 10 → 11 at 20 s, 11 → 12 at 25 s, 12 → 13 at 30 s, 13 → 14 at 33 s and 14 → 15
        // at 36 s.
        if (credito == 8)
        {
            WindowsManager.AddWindow(cdt04, 240, 7);
            credito++;
        }

        cam1.enabled = true;
        cam0.enabled = false;
        cam2.enabled = false;
        cam3.enabled = false;
        cam4.enabled = false;
        cam5.enabled = false;
        cam6.enabled = false;
        cam7.enabled = false;
    }
    IEnumerator MyMethod6()
    {              
        yield return new WaitForSeconds(17);

        if (credito == 9){ credito++; }
   
        cam7.enabled = true;
        cam0.enabled = false;
        cam5.enabled = false;
        cam1.enabled = false;
        cam2.enabled = false;
        cam3.enabled = false;
        cam4.enabled = false;
        cam6.enabled = false;
    }
    IEnumerator MyMethod8()
    {              
        yield return new WaitForSeconds(20);

        if (credito == 10)
        {
            WindowsManager.AddWindow(cdt05, 240, 7);
            credito++;
        }

        cam4.enabled = true;
        cam0.enabled = false;
        cam1.enabled = false;
        cam3.enabled = false;
        cam2.enabled = false;
        cam5.enabled = false;
        cam6.enabled = false;
        cam7.enabled = false;
    }
    /// <summary>
    /// Only OnTriggerEnter starts this, so the microphone, the Camera3 move and the switch to
    /// Lvl10Dance03 happen once, 25 seconds into the first pass.
    /// </summary>
    IEnumerator MyMethod()
    {
        anim.SetBool("Lvl10Dance00",true);

        yield return new WaitForSeconds(25);
        
        GameObject.Find("Lvl10Micro").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("Camera3").GetComponent<hoMove>().StartMove();
        cam3.enabled = true;
        cam0.enabled = false;
        cam1.enabled = false;
        cam2.enabled = false;
        cam4.enabled = false;
        cam5.enabled = false;
        cam6.enabled = false;
        cam7.enabled = false;
        anim.SetBool("Lvl10Dance00", false);
        anim.SetBool("Lvl10Dance03", true);
    }
    IEnumerator MyMethod0()
    {              
        yield return new WaitForSeconds(25);

        if (credito == 11)
        {
            WindowsManager.AddWindow(cdt06, 240, 7);
            credito++;
        }

        cam3.enabled = true;
        cam0.enabled = false;
        cam1.enabled = false;
        cam2.enabled = false;
        cam4.enabled = false;
        cam5.enabled = false;
        cam6.enabled = false;
        cam7.enabled = false;
    }
    IEnumerator MyMethod12()
    {              
        yield return new WaitForSeconds(30);

        if (credito == 12) { credito++; }

        cam4.enabled = true;
        cam0.enabled = false;
        cam1.enabled = false;
        cam2.enabled = false;
        cam3.enabled = false;
        cam5.enabled = false;
        cam6.enabled = false;
        cam7.enabled = false;
    }
    IEnumerator MyMethod7()
    {              
        yield return new WaitForSeconds(33);

        if (credito == 13) { credito++; }

        cam4.enabled = true;
        cam0.enabled = false;
        cam5.enabled = false;
        cam1.enabled = false;
        cam2.enabled = false;
        cam3.enabled = false;
        cam7.enabled = false;
        cam6.enabled = false;
    }
    IEnumerator MyMethod9()
    {              
        yield return new WaitForSeconds(36);

        if (credito == 14) { credito++; }

        cam6.enabled = true;
        cam0.enabled = false;
        cam1.enabled = false;
        cam2.enabled = false;
        cam3.enabled = false;
        cam4.enabled = false;
        cam5.enabled = false;
        cam7.enabled = false;
    }
    IEnumerator MyMethod10()
    {              
        yield return new WaitForSeconds(39);

        // On the fourth pass the counter is 5, so cdt02 shows and the counter becomes 6, which
        // then fails the check for 15.
        if (credito == 5)
        {
            WindowsManager.AddWindow(cdt02, 240, 7);
            credito += 1;
        }

        // This is reached on the fifth pass, after the 36-second step leaves 15. The counter goes
        // to 16, which MyMethod11 needs four seconds later.
        if (credito == 15)
        {
            // Any exception from the load counts as not yet earned, so the achievement is saved
            // and its window shown.
            try
            {
                swch = Load.LoadFloat("ach15");
            }
            catch
            {
                swch = 0;
            }

            if (swch == 0)
            {
                Save.SaveFloat("ach15", 1);
                WindowsManager.AddWindow(ach15Tex, 240, 7);
            }
            anim.SetBool("Lvl10Dance00", false);
            anim.SetBool("Arigato", true);
            MHeartsPick.GetComponent<ParticleSystem>().Play();
            GameObject.Find("Fireworks (1)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Fireworks (2)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Fireworks (3)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("FireworksG01").GetComponent<AudioSource>().Play();
            GameObject.Find("Magma Burst (13)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (14)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (15)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (16)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (17)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (18)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (19)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Magma Burst (20)").GetComponent<ParticleSystem>().Play();
            credito += 1;
        }

        cam2.enabled = true;
        cam0.enabled = false;
        cam1.enabled = false;
        cam4.enabled = false;
        cam3.enabled = false;
        cam5.enabled = false;
        cam6.enabled = false;
        cam7.enabled = false;
    }
    IEnumerator MyMethod11()
    {              
        yield return new WaitForSeconds(43);

        // 16 occurs only on the fifth pass, showing cdt07 and leaving 17. Passes one to four end
        // at 2, 3, 4 and 6, so another pass starts. The song therefore runs 5 × 43 = 215 seconds
        // before the ending.
        if (credito == 16)
        {
            WindowsManager.AddWindow(cdt07, 340, 7); 
            credito++;
        }

        if (credito <= 15)
        {
            SingMiku();
            StartCoroutine(MyMethod11());
            StartCoroutine(MyMethod12());
        }
        else
        {
            cam4.enabled = true;
            cam0.enabled = false;
            cam1.enabled = false;
            cam2.enabled = false;
            cam3.enabled = false;
            cam5.enabled = false;
            cam6.enabled = false;
            cam7.enabled = false;
            StartCoroutine(EndGame());
        }       
    }
    IEnumerator EndGame()
    {              
        // The flags are written at once, and the wait only delays the results screen and the scene
        // change.
        Save.SaveFloat("Diva", 1);
        Save.SaveFloat("DivaOk", 1);
        yield return new WaitForSeconds(10);
        GameObject.Find("CameraImg2").GetComponent<Camera>().enabled = true;
        cam4.enabled = false;
        swnxt = Load.LoadFloat("NxtLevel");
        complete = Load.LoadFloat("ach1") + Load.LoadFloat("ach2") + Load.LoadFloat("ach3")
                 + Load.LoadFloat("ach4") + Load.LoadFloat("ach5") + Load.LoadFloat("ach6")
                 + Load.LoadFloat("ach7") + Load.LoadFloat("ach8") + Load.LoadFloat("ach9")
                 + Load.LoadFloat("ach10") + Load.LoadFloat("ach11") + Load.LoadFloat("ach12")
                 + Load.LoadFloat("ach13") + Load.LoadFloat("ach14") + Load.LoadFloat("ach15");
        // NxtLevel weighs 9, each achievement flag 0.6, plus 1. For example, NxtLevel 10 with all
        // fifteen flags at 1 gives 90 + 9 + 1 = 100. ach15 may have been set earlier in this same
        // song.
        complete = (swnxt * 9) + ((complete * 0.6f )+1);
        GameObject.Find("TextComplete").GetComponent<TextMesh>().text = complete.ToString() + "% Complete";
        GameObject.Find("TextComplete").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("LoadImg3").GetComponent<MeshRenderer>().enabled = true;
        GameObject.Find("LoadImg2").GetComponent<MeshRenderer>().enabled = false;
        Destroy(GameObject.Find("WindowsManager"));
        Application.LoadLevel("MainMenu");
    }

    /// <summary>
    /// Any collider starts the song, and this moment is time zero of the first pass. The player's
    /// movement components and both touch canvases are turned off, and the other music and effects
    /// are stopped.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        swsing = 1;
        this.GetComponent<AudioSource>().Play();
        GameObject.Find("Micro").GetComponent<AudioSource>().Play();
        GameObject.Find("Micro2").GetComponent<AudioSource>().Play();
        GameObject.Find("Micro").GetComponent<MeshRenderer>().enabled = false;
        GameObject.Find("TBarsCrow").GetComponent<AudioSource>().Stop();
        GameObject.Find("MainCamera").GetComponent<AudioSource>().Stop();
        GameObject.Find("Bars10").GetComponent<AudioSource>().Stop();
        MHeartsPick.GetComponent<ParticleSystem>().Stop();
        GameObject.Find("FireworksG01").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("FireworksG02").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("FireworksG03").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("FireworksG01").GetComponent<AudioSource>().Stop();                                  
        GameObject.Find("MobileSingleStickControlRig").GetComponent<Canvas>().enabled = false;
        GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled = false;
        GameObject.Find("miku").GetComponent<ThirdPersonCharacter>().enabled = false;
        GameObject.Find("miku").GetComponent<ThirdPersonUserControl>().enabled = false;
        Destroy(GameObject.Find("TMiku"));
        StartCoroutine(MyMethod());
        cam1.enabled = true;
        cam0.enabled = false;
        cam2.enabled = false;
        cam3.enabled = false;
        cam4.enabled = false;
        cam5.enabled = false;
        cam6.enabled = false;
        cam7.enabled = false;
        GameObject.Find("Camera0").GetComponent<hoMove>().StartMove();
        SingMiku();
        StartCoroutine(MyMethod11());
    }
}

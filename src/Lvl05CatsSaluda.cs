/*
 * Unlocks the level exit when a saved flag is set, and runs a short greeting whenever the player
 * enters one of the cat triggers. On Start, the saved "Michiland" value decides the exit: if it
 * equals 1, the next-level particles play and the next-level collider and renderer are switched
 * on. On player entry, a two-second coroutine holds miku and plays greeting animations and sounds,
 * then returns control. It then checks the object's name to open or complete one of three quests,
 * whose counters sit on miku's Lvl05MikuStart and are advanced by Lvl05TrigerMisiones. Leaving the
 * trigger stops every greeting clip.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnitySampleAssets.Characters.ThirdPerson;


public class Lvl05CatsSaluda : MonoBehaviour {


    /// <summary>
    /// Holds the loaded "Michiland" value, and only a value of 1 unlocks the exit.
    /// </summary>
    float st;

    public Animator animcat;
    public Animator animiku;

    public AudioSource audiocat;

    public Texture  Mensaje03;
    public Texture  Mensaje04;
    public Texture  Mensaje05;
    public Text textosetas;
    public Text textobars;
    public Text textochest;

    void Start ()
    {

        try
        {

            st = Load.LoadFloat("Michiland");

        }
        catch
        {

            // If loading throws, the exit stays locked, as if no value had been saved.
            st = 0;

        }

        if (st == 1)
        {
            
            GameObject.Find("nextlevel01").GetComponent<ParticleSystem>().Play();

            GameObject.Find("nextlevel02").GetComponent<BoxCollider>().enabled = true;
            
            GameObject.Find("nextlevel02").GetComponent<MeshRenderer>().enabled = true;

            GameObject.Find("nextlevel01").GetComponent<ParticleSystem>().Play();


        }

     
    }

	/// <summary>
	/// The object's name selects a greeting clip and a quest branch. A name that matches none of
	/// the three still gets the shared greeting and pause.
	/// </summary>
	IEnumerator CatSaluda()
    {

      
        if (name == "TCatSetas")
        {
            GameObject.Find("CatSaluda1").GetComponent<AudioSource>().Play();
        }

        if (name == "TCatMineHello")
        {
            GameObject.Find("CatSaluda2").GetComponent<AudioSource>().Play();
        }

        if (name == "TCatChest")
        {
            GameObject.Find("CatSaluda3").GetComponent<AudioSource>().Play();
        }

        // Switching off the character component and putting the rigidbody to sleep holds miku in
        // place while both animators play the greeting.
        GameObject.Find("miku").GetComponent<ThirdPersonCharacter>().enabled = false;
       
        GameObject.Find("miku").GetComponent<Rigidbody>().Sleep();

        animcat.SetBool("CatSaluda",true);

        animiku.SetBool("CatSaludo",true);

        GameObject.Find("CatLand").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(2);

        // Control and physics are restored before the quest checks, so any window those checks
        // open appears once the player can already move.
        GameObject.Find("miku").GetComponent<ThirdPersonCharacter>().enabled = true;

        GameObject.Find("miku").GetComponent<Rigidbody>().WakeUp();

        animcat.SetBool("CatSaluda", false);

        animiku.SetBool("CatSaludo", false);

       // The counters start at -1, meaning the quest has not been given yet. Moving a counter from
       // -1 to 0 lets the pickups start counting it. At values between 0 and the target, neither
       // branch runs and the cat only greets.
       if (name == "TCatSetas")
        {

            // Trace: on the first visit setas is -1, so it becomes 0, the HUD reads "Setas 0 of 5"
            // and the mushroom icon appears. After five pickups setas is 5, so the next visit
            // takes the dance branch. Both branches also need BarrelParti14's collider to be
            // enabled.
            if (GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas == -1f && GameObject.Find("BarrelParti14").GetComponent<CapsuleCollider>().enabled == true)
            {
                GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas = 0f;

                textosetas.text = "Setas          " + GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas.ToString() + " of 5";

                GameObject.Find("ImageSeta").GetComponent<Image>().enabled = true;

                WindowsManager.AddWindow(Mensaje03, 400, 7);

                GameObject.Find("CatTalk").GetComponent<AudioSource>().Play();

            }

           else if (GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas == 5f && GameObject.Find("BarrelParti14").GetComponent<CapsuleCollider>().enabled == true)
            {

                // This handler never sets CatDance back to false.
                animcat.SetBool("CatDance", true);

                GameObject.Find("CatHappy").GetComponent<AudioSource>().Play();

                textosetas.text = "Setas     Complete";
                
             }

        }

        if (name == "TCatMineHello")
        {

            // Same scheme for gold bars, gated on BarrelParti15's collider: -1 opens the quest at
            // 0, and exactly 4 means it is complete.
            if (GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras == -1f && GameObject.Find("BarrelParti15").GetComponent<CapsuleCollider>().enabled == true)
            {

                GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras = 0f;

                textobars.text = "Gold Bars   " + GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras.ToString() + " of 4";

                 GameObject.Find("ImageOro").GetComponent<Image>().enabled = true;

                WindowsManager.AddWindow(Mensaje04, 400, 7);

                GameObject.Find("CatTalk").GetComponent<AudioSource>().Play();

             }

         
            else if (GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras == 4f && GameObject.Find("BarrelParti15").GetComponent<CapsuleCollider>().enabled == true)
            {

                animcat.SetBool("CatDance", true);

                GameObject.Find("CatHappy").GetComponent<AudioSource>().Play();

                textobars.text = "Gold Bars Complete";

            }

        }

        if (name == "TCatChest")
        {

            // The chest pickup sets cofre straight to 1, so 1 is the complete state.
            // BarrelParti13's collider gates both branches.
            if (GameObject.Find("miku").GetComponent<Lvl05MikuStart>().cofre == -1f && GameObject.Find("BarrelParti13").GetComponent<CapsuleCollider>().enabled == true)
            {

                GameObject.Find("miku").GetComponent<Lvl05MikuStart>().cofre = 0f;

                WindowsManager.AddWindow(Mensaje05, 400, 7);

                GameObject.Find("CatTalk").GetComponent<AudioSource>().Play();

                // The "0 of 1" text is written as a literal here rather than built from cofre.
                textochest.text = "Treasures    0 of 1";

                GameObject.Find("ImageChest").GetComponent<Image>().enabled = true;
            }


            else if (GameObject.Find("miku").GetComponent<Lvl05MikuStart>().cofre == 1f && GameObject.Find("BarrelParti13").GetComponent<CapsuleCollider>().enabled == true)
            {

                animcat.SetBool("CatDance", true);

                GameObject.Find("CatHappy").GetComponent<AudioSource>().Play();

                textochest.text = "Treasures Complete";

            }

        }

    }

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
            // Each entry starts its own coroutine, so entering again within two seconds runs a
            // second greeting alongside the first.
            StartCoroutine(CatSaluda());
           
        }

    }

    void OnTriggerExit(Collider other)
    {


        // The collider's tag is not checked here, so any collider leaving stops all three greeting
        // clips, not just this cat's.
        GameObject.Find("CatSaluda1").GetComponent<AudioSource>().Stop();

        GameObject.Find("CatSaluda2").GetComponent<AudioSource>().Stop();

        GameObject.Find("CatSaluda3").GetComponent<AudioSource>().Stop();

    }

}

/*
 * Counts the three crystal ores toward an achievement and removes each ore once it is collected.
 * On Start, a saved "ach9" of 1 destroys all three ores. Each ore carries this component and acts
 * only on its own name. On player entry, an ore plays a sound, raises countcrystal on miku's
 * Lvl05MikuStart, and destroys itself. When the count reaches exactly 3, the achievement window
 * and sound play and "ach9" is saved as 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl05TrigerCrystal : MonoBehaviour {
    public Texture ach9;

    float ach;

    void Start()
    {
        try
        {

            ach = Load.LoadFloat("ach9");

        }
        catch
        {

            ach = 0;

        }

        // With all ores destroyed, countcrystal cannot reach 3 again, so the achievement is not
        // awarded twice.
        if (ach == 1)
        {
            Destroy(GameObject.Find("CrystalOre01"));
            Destroy(GameObject.Find("CrystalOre02"));
            Destroy(GameObject.Find("CrystalOre03"));
        }
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {
           

            // A name other than the three ore names does nothing here.
            if (name == "CrystalOre01")
            {
                GameObject.Find("Enviroment").GetComponent<AudioSource>().Play();

                GameObject.Find("miku").GetComponent<Lvl05MikuStart>().countcrystal = GameObject.Find("miku").GetComponent<Lvl05MikuStart>().countcrystal + 1f;

                // Pickup order does not matter: whichever ore is third takes the count from 2 to 3
                // and triggers the award.
                if (GameObject.Find("miku").GetComponent<Lvl05MikuStart>().countcrystal == 3)
                {

                    WindowsManager.AddWindow(ach9, 200, 7);
                    GameObject.Find("CrystalsAchievement").GetComponent<AudioSource>().Play();

                    Save.SaveFloat("ach9", 1);

                }

                // Destroying the ore stops a second entry from counting it twice.
                Destroy(gameObject);

            }

            else if (name == "CrystalOre02")
            {
                GameObject.Find("Enviroment").GetComponent<AudioSource>().Play();

                GameObject.Find("miku").GetComponent<Lvl05MikuStart>().countcrystal = GameObject.Find("miku").GetComponent<Lvl05MikuStart>().countcrystal + 1f;

                if (GameObject.Find("miku").GetComponent<Lvl05MikuStart>().countcrystal == 3)
                {

                    WindowsManager.AddWindow(ach9, 200, 7);
                    GameObject.Find("CrystalsAchievement").GetComponent<AudioSource>().Play();

                    Save.SaveFloat("ach9", 1);
                }


                Destroy(gameObject);

            }

            else if (name == "CrystalOre03")
            {

                GameObject.Find("Enviroment").GetComponent<AudioSource>().Play();
                GameObject.Find("miku").GetComponent<Lvl05MikuStart>().countcrystal = GameObject.Find("miku").GetComponent<Lvl05MikuStart>().countcrystal + 1f;

                if (GameObject.Find("miku").GetComponent<Lvl05MikuStart>().countcrystal == 3)
                {

                    WindowsManager.AddWindow(ach9, 200, 7);
                    GameObject.Find("CrystalsAchievement").GetComponent<AudioSource>().Play();

                    Save.SaveFloat("ach9", 1);
                }

                // Same steps as the other two ores.
                Destroy(gameObject);

            }








        }






    }

}

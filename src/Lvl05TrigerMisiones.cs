/*
 * Counts the level-5 quest pickups: five mushrooms, one chest and four gold bars, each identified
 * by its object name. A pickup only counts once its quest has been opened, meaning the counter on
 * miku's Lvl05MikuStart is no longer -1. Lvl05CatsSaluda sets the counter to 0 when a cat gives
 * the quest. Before that, touching a pickup does nothing and the object stays in place. A counted
 * pickup raises or sets its counter, rewrites its HUD line, plays the "Enviroment" sound and
 * destroys itself. Lvl05CatsSaluda then compares the final values 5, 1 and 4 to mark each quest
 * complete.
 */
using UnityEngine;
using UnityEngine.UI;

public class Lvl05TrigerMisiones : MonoBehaviour
{
    public Text textosetas;
    public Text textobars;
    public Text textochest;

    /// <summary>
    /// Start is empty, so the HUD text fields must be assigned in the inspector.
    /// </summary>
    void Start()
    { }

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {

            // Trace: after the cat sets setas to 0, touching Seta01 makes it 1 and the HUD reads
            // "Setas 1 of 5". The fifth mushroom makes it 5.
            if (name == "Seta01" && GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas != -1f)
            {

                GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas = GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas + 1f;

                // Because the counter only holds whole values, the float prints without decimals,
                // for example "3".
                textosetas.text = "Setas          " + GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas.ToString() + " of 5";

                GameObject.Find("Enviroment").GetComponent<AudioSource>().Play();

                // Destroying the mushroom makes each one count only once.
                Destroy(gameObject);

            }
            else if (name == "Seta02" && GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas != -1f)
            {
                GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas = GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas + 1f;

                textosetas.text = "Setas          " + GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas.ToString() + " of 5";
                
               GameObject.Find("Enviroment").GetComponent<AudioSource>().Play();

                Destroy(gameObject);

            }
            else if (name == "Seta03" && GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas != -1f)
            {
                GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas = GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas + 1f;

                textosetas.text = "Setas          " + GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas.ToString() + " of 5";

                GameObject.Find("Enviroment").GetComponent<AudioSource>().Play();

                Destroy(gameObject);

            }

            else if (name == "Seta04" && GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas != -1f)
            {

                GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas = GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas + 1f;

                textosetas.text = "Setas          " + GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas.ToString() + " of 5";

                GameObject.Find("Enviroment").GetComponent<AudioSource>().Play();

                Destroy(gameObject);

            }
            else if (name == "Seta05" && GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas != -1f)
            {

                GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas = GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas + 1f;

                textosetas.text = "Setas          " + GameObject.Find("miku").GetComponent<Lvl05MikuStart>().setas.ToString() + " of 5";

                GameObject.Find("Enviroment").GetComponent<AudioSource>().Play();

                Destroy(gameObject);

            }


        }

        // This is a separate if, not an else branch, so the name alone decides which block runs.
        if (other.gameObject.tag == "Player" && name == "ChestCatFind" && GameObject.Find("miku").GetComponent<Lvl05MikuStart>().cofre != -1f)
        {
            // The chest sets cofre straight to 1 instead of adding to it, which matches the
            // complete state the cat checks.
            GameObject.Find("miku").GetComponent<Lvl05MikuStart>().cofre = 1f;

            // The HUD reads "Treasures 1 of 1".
            textochest.text = "Treasures    " + GameObject.Find("miku").GetComponent<Lvl05MikuStart>().cofre.ToString() + " of 1";

            GameObject.Find("Enviroment").GetComponent<AudioSource>().Play();

            Destroy(gameObject);



        }

        // The gold bars use the same gate and steps as the mushrooms.
        if (other.gameObject.tag == "Player")
        {

            // Trace: once opened at 0, the four bars take barras to 4, and the cat accepts that
            // value as complete.
            if (name == "GoldBar01" && GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras != -1f)
            {
                GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras = GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras + 1f;

                textobars.text = "Gold Bars   " + GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras.ToString() + " of 4";

                GameObject.Find("Enviroment").GetComponent<AudioSource>().Play();

                Destroy(gameObject);

            }
            else if (name == "GoldBar02" && GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras != -1f)
            {
                GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras = GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras + 1f;

                textobars.text = "Gold Bars   " + GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras.ToString() + " of 4";

                GameObject.Find("Enviroment").GetComponent<AudioSource>().Play();

                Destroy(gameObject);

            }
            else if (name == "GoldBar03" && GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras != -1f)
            {
                GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras = GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras + 1f;

                textobars.text = "Gold Bars   " + GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras.ToString() + " of 4";

                GameObject.Find("Enviroment").GetComponent<AudioSource>().Play();

                Destroy(gameObject);

            }

            else if (name == "GoldBar04" && GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras != -1f)
            {

                GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras = GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras + 1f;

                textobars.text = "Gold Bars   " + GameObject.Find("miku").GetComponent<Lvl05MikuStart>().barras.ToString() + " of 4";

                GameObject.Find("Enviroment").GetComponent<AudioSource>().Play();

                // As with the other pickups, destroying the bar prevents a double count.
                Destroy(gameObject);
            }

        }


    }

}

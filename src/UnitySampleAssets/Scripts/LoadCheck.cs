/*
 * Sets the starting positions when a scene loads and greets the player. Start takes the Animator
 * from the object named miku, reads PosiCheck, and either restores or records the MikuPos and
 * Mcam2 positions. It then starts MyMethod, which turns on the Saludar animation, plays ready and
 * shows Go!!! for two seconds before switching both off.
 */
using UnityEngine;
using System.Collections;



namespace UnitySampleAssets.Scripts
{
    public class LoadCheck : MonoBehaviour
    {

        public GameObject MikuPos;
        public GameObject Mcam2;

        private Animator anim;

        
        private float swp;

        public AudioSource ready;

        IEnumerator MyMethod()
        {
            anim.SetBool("Saludar", true);
            ready.Play();
            GameObject.Find("Subtitulos").GetComponent<UnityEngine.UI.Text>().text = "Go!!!";
            yield return new WaitForSeconds(2);
            anim.SetBool("Saludar", false);
            GameObject.Find("Subtitulos").GetComponent<UnityEngine.UI.Text>().text = "";
        }

        void Start () {

            anim = GameObject.Find("miku").GetComponent<Animator>();

        

            try
            {
                swp = Load.LoadFloat("PosiCheck");

            }
            catch {
                // A failed load counts as 0, which leads to the branch that saves the current
                // positions.
                swp = 0; 
            }

            // Only PosiCheck values 1, 2 and 3 restore the saved player and camera positions. A
            // value of 0, no save, or any other value stores the current positions as the new
            // start, marked as PosiCheck 1.
            if (swp == 1 || swp == 2 || swp == 3)
            {
                

                Load.LoadPos("MikuPos", MikuPos);
                // Only the camera load is guarded; if it throws, Mcam2 keeps its scene position.
                try
                {
                    Load.LoadPos("CamPos", Mcam2);

                }
                catch 
                { 
                    
                }
            }
            else {
                

                Save.SavePos("MikuPos", MikuPos);
                Save.SavePos("CamPos", Mcam2);
                Save.SaveFloat("PosiCheck", 1);
            }

            StartCoroutine(MyMethod());
        }

    }

}

/*
 * Lets the player push the Earth, Moon or Spica body with a mouse click, and has the character
 * thank them for a push while swari is 1. Every instance raycasts on each click, but only the one
 * whose own object name equals the hit collider's name acts, so one click moves at most one body.
 * The whole behaviour is gated by a saved Lvl02Puzzle03 value read at start. The thanks is gated
 * by the swari field of Lvl02SwithTrig, which this code moves from 1 to 2.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Lvl02TouchSphere : MonoBehaviour
{
    public GameObject Sound;
    public GameObject BEarth;
    public GameObject BMoon;
    public GameObject BSpica;
    private Rigidbody rb1;
    private Rigidbody rb2;
    private Rigidbody rb3;
    private Animator anim;
    /// <summary>
    /// Read only in Start, so a value saved later in the scene has no effect here. Any nonzero
    /// value turns clicking off entirely.
    /// </summary>
    private float varpuzzle3;

    /// <summary>
    /// Sets the Saludar animator bool and the subtitle, then clears both after two seconds.
    /// </summary>
    private IEnumerator Arigato()
    {
        anim.SetBool("Saludar", true);
        Sound.GetComponent<AudioSource>().Play();
        GameObject.Find("Subtitulos").GetComponent<Text>().text = "Thank You";
        yield return new WaitForSeconds(2f);
        anim.SetBool("Saludar", false);
        GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;
    }

    private void Start()
    {
        rb1 = BEarth.GetComponent<Rigidbody>();
        rb2 = BMoon.GetComponent<Rigidbody>();
        rb3 = BSpica.GetComponent<Rigidbody>();
        anim = GameObject.Find("miku").GetComponent<Animator>();
        try
        {
            varpuzzle3 = Load.LoadFloat("Lvl02Puzzle03");
        }
        catch
        {
            varpuzzle3 = 0f;
        }
    }

    private void Update()
    {
        if (varpuzzle3 == 0f)
        {
            if (!Input.GetMouseButtonDown(0))
                return;

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (!Physics.Raycast(ray, out hit))
                return;

            if (hit.collider != null)
            {
                if (hit.collider.name == "Earth" && name == "Earth")
                {
                    rb1.AddForce(ray.direction.normalized * 100);
                    // Setting swari to 2 at once means only the first push while it is 1 triggers
                    // the thanks. Later pushes still move the body.
                    if (GameObject.Find("Swithlvl02Trig").GetComponent<Lvl02SwithTrig>().swari == 1f)
                    {
                        GameObject.Find("Swithlvl02Trig").GetComponent<Lvl02SwithTrig>().swari = 2f;
                        StartCoroutine(Arigato());
                    }
                }
                else if (hit.collider.name == "Moon" && name == "Moon")
                {
                    rb2.AddForce(ray.direction.normalized * 100);
                    if (GameObject.Find("Swithlvl02Trig").GetComponent<Lvl02SwithTrig>().swari == 1f)
                    {
                        GameObject.Find("Swithlvl02Trig").GetComponent<Lvl02SwithTrig>().swari = 2f;
                        StartCoroutine(Arigato());
                    }
                }
                else if (hit.collider.name == "Spica" && name == "Spica")
                {
                    rb3.AddForce(ray.direction.normalized * 100);
                    if (GameObject.Find("Swithlvl02Trig").GetComponent<Lvl02SwithTrig>().swari == 1f)
                    {
                        GameObject.Find("Swithlvl02Trig").GetComponent<Lvl02SwithTrig>().swari = 2f;
                        StartCoroutine(Arigato());
                    }
                }
            }
        }
    }
}

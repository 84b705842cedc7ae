/*
 * Pushes one of three spheres with a click, with no saved-state gate, using the same name-matching
 * raycast as Lvl02TouchSphere. Each instance acts only when the hit collider's name equals its own
 * object's name. It applies a force of 1000 along the normalized ray direction, ten times the 100
 * used there.
 */
using UnityEngine;

public class Lvl02TrainingTouchSphere : MonoBehaviour
{
    public GameObject BEarth;
    public GameObject BMoon;
    public GameObject BSpica;
    private Rigidbody rb1;
    private Rigidbody rb2;
    private Rigidbody rb3;

    // Use this for initialization
    private void Start()
    {
        // All three bodies are fetched, but each instance only pushes the one matching its own
        // name.
        rb1 = BEarth.GetComponent<Rigidbody>();
        rb2 = BMoon.GetComponent<Rigidbody>();
        rb3 = BSpica.GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    private void Update()
    {
        if (!Input.GetMouseButtonDown(0))
            return;

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (!Physics.Raycast(ray, out hit))
            return;
        if (hit.collider != null)
        {
            if (hit.collider.name == "Sphere001" && name == "Sphere001")
                rb1.AddForce(ray.direction.normalized * 1000);
            else if (hit.collider.name == "Sphere002" && name == "Sphere002")
                rb2.AddForce(ray.direction.normalized * 1000);
            else if (hit.collider.name == "Sphere003" && name == "Sphere003")
                rb3.AddForce(ray.direction.normalized * 1000);
        }
    }
}

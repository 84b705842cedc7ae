/*
 * Moves a claw from clickable scene buttons. Each click casts a ray from the main camera through
 * the mouse position. The instance whose own name equals the hit collider's name then acts,
 * raising or lowering Base by 0.5 or turning the four claw parts.
 */
using UnityEngine;

public class Garra : MonoBehaviour
{

    public GameObject Base;
    public GameObject garra1;
    public GameObject garra2;
    public GameObject garra3;
    public GameObject garra4;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {


            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider != null)
                {
                    // Matching both names means that, with one copy on each button, a click is
                    // handled once, by the copy named like the clicked button.
                    if (hit.collider.name == "Arriba" && name == "Arriba")
                        Base.transform.position = new Vector3(Base.transform.position.x,
                        Base.transform.position.y + 0.5f, Base.transform.position.z);

                    else if (hit.collider.name == "Abajo" && name == "Abajo")
                        Base.transform.position = new Vector3(Base.transform.position.x,
                        Base.transform.position.y - 0.5f, Base.transform.position.z);
                    else if (hit.collider.name == "Abrir" && name == "Abrir")
                    {
                        // The angle passed is the rotation quaternion's y component plus or minus
                        // one, so each click turns a part by between zero and two degrees. The
                        // pairs turn opposite ways.
                        garra1.transform.Rotate(new Vector3(0, garra1.transform.rotation.y + 1, 0));
                        garra2.transform.Rotate(new Vector3(0, garra2.transform.rotation.y - 1, 0));
                        garra3.transform.Rotate(new Vector3(0, 0, garra3.transform.rotation.y + 1));
                        garra4.transform.Rotate(new Vector3(0, 0, garra4.transform.rotation.y - 1));
                    }

                }
            }
        }
    }

}

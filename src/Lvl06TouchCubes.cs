/*
 * Once Lvl06SGetPower on GPower1 has set swpw, a left click pushes this cube along the click ray.
 * The push happens only when the ray's first hit is a collider whose name equals this object's
 * name, and only for Cube1 through Cube16.
 */
using UnityEngine;

public class Lvl06TouchCubes : MonoBehaviour {
	public GameObject GPower1;
	
	// Update is called once per frame
	void Update () 
	{
		if (GPower1.GetComponent<Lvl06SGetPower>().swpw == true) {
			if (Input.GetMouseButtonDown (0)) {
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				RaycastHit objectHit;
				if (Physics.Raycast (ray, out objectHit)) {
					if (objectHit.collider != null) {
						// Each pair compares the hit name with this object's name, so each
						// instance pushes only itself, and any name outside Cube1 to Cube16 never
						// matches.
						if (((objectHit.collider.name == "Cube1" && name == "Cube1") || (objectHit.collider.name == "Cube2" && name == "Cube2") || (objectHit.collider.name == "Cube3" && name == "Cube3") || (objectHit.collider.name == "Cube4" && name == "Cube4") || (objectHit.collider.name == "Cube5" && name == "Cube5") || (objectHit.collider.name == "Cube6" && name == "Cube6") || (objectHit.collider.name == "Cube7" && name == "Cube7")
						    || (objectHit.collider.name == "Cube8" && name == "Cube8") || (objectHit.collider.name == "Cube9" && name == "Cube9") || (objectHit.collider.name == "Cube10" && name == "Cube10") || (objectHit.collider.name == "Cube11" && name == "Cube11")
						    || (objectHit.collider.name == "Cube12" && name == "Cube12") || (objectHit.collider.name == "Cube13" && name == "Cube13") || (objectHit.collider.name == "Cube14" && name == "Cube14") || (objectHit.collider.name == "Cube15" && name == "Cube15")
						    || (objectHit.collider.name == "Cube16" && name == "Cube16"))) {
							// AddForce defaults to ForceMode.Force, so the 5000 acts for one
							// physics step and the resulting push depends on the Rigidbody's mass.
							gameObject.GetComponent<Rigidbody> ().AddForce (ray.direction.normalized * 5000);
						}
					}	
				}		
			}
		}
	}
}

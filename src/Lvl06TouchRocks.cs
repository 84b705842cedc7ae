/*
 * Once swpw on GPower2's Lvl06SGetPower is true, clicking one of the rocks Rock01 to Rock04 pushes
 * that rock away along the click ray.
 */
using UnityEngine;

public class Lvl06TouchRocks : MonoBehaviour {
	
	public GameObject GPower2 = null;
	
	// Update is called once per frame
	void Update () {
		if(GPower2.GetComponent<Lvl06SGetPower>().swpw == true){
			if(Input.GetMouseButtonDown(0)){//Fare sabit touch
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);//Ray Modul
				RaycastHit hit;
				if(Physics.Raycast(ray, out hit)){
					if(hit.collider != null){
						if(hit.collider.name == "Rock01" && this.name == "Rock01" || hit.collider.name == "Rock02" && this.name == "Rock02" || hit.collider.name == "Rock03" && this.name == "Rock03" || hit.collider.name == "Rock04" && this.name == "Rock04"){
							// Only the instance whose own name matches the hit rock moves, with
							// force 3000 along the unit ray direction.
							gameObject.GetComponent<Rigidbody>().AddForce(ray.direction.normalized * 3000);
						}
					}
				}
			}
		}
	}
}

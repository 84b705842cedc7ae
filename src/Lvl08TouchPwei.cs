using UnityEngine;

/// <summary>
/// On each rain figure (PUltraLowPolyR01 to R07): a click on the figure sets it climbing and shows
/// its step of the rain, PRain and SRain with the figure's number. Partitura24 turns it off once
/// the sheet is taken, as the steps are then restored at load.
/// </summary>
public class Lvl08TouchPwei : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){//Fare sabit touch
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);//Ray Modul
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit)){
				// Every figure runs this check; only the one clicked reacts.
				if(hit.collider != null && hit.collider.name == this.name){
					GetComponent<Animation>().CrossFade("climbing");
					// PUltraLowPolyR03 shows PRain03 and SRain03.
					string step = this.name.Replace("PUltraLowPolyR", "");
					GameObject.Find("PRain" + step).GetComponent<MeshRenderer>().enabled = true;
					GameObject.Find("SRain" + step).GetComponent<MeshRenderer>().enabled = true;
				}
			}
		}
	}
}

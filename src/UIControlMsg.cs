using UnityEngine;

/// <summary>
/// A button of the level exit's message (on BoxContinue and BoxCerrar), turned on by
/// ControlFinalWorld. A click on its own box closes the message and turns this script off.
/// </summary>
public class UIControlMsg : MonoBehaviour {

	void Update (){
		if (Input.GetMouseButtonDown (0) == false){
			return;
		}

		// The message is seen through Cameradlg while the main camera is off.
		Ray rayo = GameObject.Find("Cameradlg").GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast(rayo, out hit) == false){
			return;
		}

		if (hit.collider != null && hit.collider.name == name)
		{
			// Undoes what ControlFinalWorld opened.
			GameObject.Find("TmsgContinue").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find("Cameradlg").GetComponent<Camera>().enabled = false;
			GameObject.Find("MainCamera").GetComponent<Camera>().enabled = true;
			GameObject.Find("MobileSingleStickControlRig").GetComponent<Canvas>().enabled = true;
			enabled = false;
		}
	}

}

using UnityEngine; //requires this namespace for all unityscript code
using System.Collections; //required for c# to use IEnumerator


public class StayPlataforma : MonoBehaviour {

		
	/// <summary>
	/// Any contact with a non-platform object unparents the player, even while also touching a
	/// platform.
	/// </summary>
	void OnCollisionStay(Collision hit){
		
		if(hit.gameObject.tag == "Plataforma")
		{	
			transform.parent = hit.transform;
			
		} else {
			
			transform.parent = null;
			
		}
	}
}  

/*
 * Quits the application two seconds after a left click whose raycast from the main camera hits a
 * collider named BExit.
 */
using UnityEngine;
using System.Collections;

public class UIControlExit : MonoBehaviour {
		public GameObject BExit;

	IEnumerator Salida() {
		yield return new WaitForSeconds(2);	
		Application.Quit();
	}
		
		void Update (){
				if (Input.GetMouseButtonDown (0) == false){
						return;
				}
				
				Ray rayo = UnityEngine.Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit; 
				if (Physics.Raycast(rayo, out hit) == false){
						return;
				}
		
				if (hit.collider != null && hit.collider.name == "BExit") 
				{
					GameObject.Find("BPlay").GetComponent<AudioSource>().Play(); //sonido
					// Splash is reset to 0 before quitting, and the click sound plays during the
					// 2-second wait in Salida.
					Save.SaveInt("Splash", 0);
					StartCoroutine(Salida());	
				}
		}	
		
}

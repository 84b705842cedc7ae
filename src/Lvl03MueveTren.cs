/*
 * While the trigger's swtrain is 1, moves the train along negative world x at 10 units per second.
 * When it reaches x = -262.5, it sets swtrain to 2, restores the cameras, audio and touch
 * controls, stops the chibi's rotation and the fireflies, and disables itself.
 */
using UnityEngine;

public class Lvl03MueveTren : MonoBehaviour
{
	public Camera  camtren1;
	public Camera camtren2;
	public GameObject trigtrain;
	
	void  Update (){
		if(trigtrain.GetComponent<Lvl03SwithTren>().swtrain ==1){
			transform.Translate(Time.deltaTime*-10,0,0,Space.World);
			if(transform.position.x <= -262.5f){
				trigtrain.GetComponent<Lvl03SwithTren>().swtrain =2;
				camtren1.enabled = true;
				camtren2.enabled = false;
				GameObject.Find("MainCamera").GetComponent<AudioSource>().Play();
				GameObject.Find("Enviroment").GetComponent<AudioSource>().Play();
				GameObject.Find("MobileSingleStickControlRig").GetComponent<Canvas>().enabled = true;
				GameObject.Find("DualTouchMobileControls").GetComponent<Canvas>().enabled = true;
				GameObject.Find("Chibi").GetComponent<Lvl03RotaChibiTrain2>().enabled = false;
				GameObject.Find("Fireflies").GetComponent<ParticleSystem>().Stop();
				GetComponent<Lvl03MueveTren>().enabled = false;
				// Disabling takes effect only from the next frame, so this 0.3 nudge back along x
				// still runs once.
				transform.Translate(0.3f,0,0,Space.World);
			}
		}
	}
}

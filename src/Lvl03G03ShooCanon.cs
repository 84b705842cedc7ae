/*
 * Fires the cannonball and resets it after each shot. The Jump button launches the ball only while
 * swc is false. swc stays true until the five-second reset, and Lvl03G03RotaCanon also reads it to
 * stop aiming. swtarget is set by Lvl03G03HitBarrel and picks the launch speed. intentos counts
 * attempts.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;

public class Lvl03G03ShooCanon : MonoBehaviour
{
	public AudioSource launchb;
	public Rigidbody projectile;
	public int intentos = 1;
	public GameObject WallBall;
	public bool swc;
	public float swtarget;
	public Texture ach7Tex;
	
	IEnumerator shooting(){
		yield return new WaitForSeconds (5f);
		// After 5 seconds the ball is put back unless both barrels are hit, restoring input, and the
		// aim camera and controls while in cannon mode.
		if(GameObject.Find("CanonBala").GetComponent<Lvl03G03ShooCanon>().swtarget !=2){
			projectile.Sleep();
			projectile.transform.position = new Vector3(-189.3313f, -1.968245f, 171.1816f);
			WallBall.GetComponent<BoxCollider>().enabled = true;
			projectile.WakeUp();
			swc = false;
			GameObject.Find ("TSwG03").GetComponent<Lvl03G03TSwG03>().camg0303.enabled = false;
			// The aim camera and cannon controls come back only while cannon mode is still on.
			if(enabled){
				GameObject.Find ("TSwG03").GetComponent<Lvl03G03TSwG03>().camg0302.enabled = true;
				GameObject.Find("DualTouchMobileControls3").GetComponent<Canvas>().enabled = true;
			}
			GameObject.Find("Subtitulos3").GetComponent<Text>().text = string.Empty;
			intentos++;
			// intentos starts at 1 and goes up once per reset, so after nine resets it goes from 9
			// to 10, the message shows, and the count starts again at 1.
			if(intentos >= 10){
				GameObject.Find("Lights").GetComponent<AudioSource>().Play();
				GameObject.Find("Subtitulos3").GetComponent<Text>().text = "Not enough, let's try this again";
				intentos = 1;
			}
		}
	}

	void  Update (){
		if(!swc){
			if(CrossPlatformInputManager.GetButtonDown("Jump")){
				// The wall collider stays off for the flight, and the reset turns it back on.
				WallBall.GetComponent<BoxCollider>().enabled = false;
				// Before the first barrel is hit, the ball leaves at 140 units per second along
				// the cannon's local y axis; after that it leaves at 200.
				if(swtarget == 0){
					projectile.velocity = transform.TransformDirection(new Vector3(0, 140, 0));
				}else{
					projectile.velocity = transform.TransformDirection(new Vector3(0, 200, 0));
				}
				
				projectile.AddForceAtPosition(transform.position, transform.position);
				GameObject.Find ("TSwG03").GetComponent<Lvl03G03TSwG03>().camg0302.enabled = false;
				GameObject.Find ("TSwG03").GetComponent<Lvl03G03TSwG03>().camg0303.enabled = true;
				swc = true;
				launchb.Play();
				GameObject.Find("DualTouchMobileControls3").GetComponent<Canvas>().enabled = false;
				// The shot's swc flag is cleared only by this coroutine, so each press gives
				// exactly one launch and one reset.
				StartCoroutine( shooting());
				}
		}
	}
		
}

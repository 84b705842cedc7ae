/*
 * Turns the cannon around its y axis from the vertical input, but only while the shooter on
 * BallCan has no ball in flight (swc false).
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class Lvl03G03RotaCanon : MonoBehaviour
{
	private float posy;
	public GameObject BallCan;
	
	void Update(){
		if(CrossPlatformInputManager.GetAxis("Vertical")!=0){
			if(!BallCan.GetComponent<Lvl03G03ShooCanon>().swc){
				if(transform.rotation.y>-0.2511997){
					posy = -0.2511997f;
					transform.Rotate( new Vector3(0, posy, 0));
				}else{
					posy = CrossPlatformInputManager.GetAxis("Vertical") *1.5f;
					transform.Rotate( new Vector3(0, posy, 0));
				}
			}
		}
	}
}

using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

/// <summary>
/// Aims mini-game 1's cannon while enabled (Lvl03G01TSwG01 turns it on, Menu off): the "Vertical"
/// axis turns it about y, 1.5 degrees a frame at full input.
/// </summary>
public class Lvl03G01RotaCanon : MonoBehaviour
{
	private float posy;
	public GameObject BallCan;

	void Update(){
		if(CrossPlatformInputManager.GetAxis("Vertical")!=0){
			// Aiming is locked while a ball is in flight.
			if(!BallCan.GetComponent<Lvl03G01ShooCanon>().swc){
				posy = CrossPlatformInputManager.GetAxis("Vertical") *1.5f;
				transform.Rotate( new Vector3(0, posy, 0));
			}
		}
	}
}

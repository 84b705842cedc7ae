using UnityEngine;
using System.Collections;
using UnitySampleAssets.CrossPlatformInput;

/// <summary>
/// Mini-game 1's cannon: while enabled, "Jump" fires the CanonBola-tagged ball at the song tiles
/// (each answers through Lvl02SoundPiano); the ball is put back after 5 seconds.
/// </summary>
public class Lvl03G01ShooCanon : MonoBehaviour
{
	public AudioSource launchb;
	public Rigidbody projectile;
	public bool swc;
	private Vector3 posball;

	void Start(){
		posball = projectile.transform.position;
	}

	IEnumerator shooting(){
		yield return new WaitForSeconds (5f);
		projectile.Sleep();
		projectile.transform.position = posball;
		projectile.WakeUp();
		swc = false;
	}

	void Update(){
		if(!swc){
			if(CrossPlatformInputManager.GetButtonDown("Jump")){
				projectile.velocity = transform.TransformDirection(new Vector3(0, 140, 0));
				// swc stays true until the ball is back, so one press fires one ball.
				swc = true;
				launchb.Play();
				StartCoroutine( shooting());
			}
		}
	}
}

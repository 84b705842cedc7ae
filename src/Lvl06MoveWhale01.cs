/*
 * Moves along -x at 10 units per second. Its audio starts at x 60 or below and restarts whenever
 * it stops. At x 30 it runs one four-second Kowai animation with a sound, and it is destroyed past
 * x -113.622.
 */
using UnityEngine;
using System.Collections;

public class Lvl06MoveWhale01 : MonoBehaviour {
	public Animator anim;
	public AudioSource ready;
	bool swp;

	IEnumerator MyMethod() 
	{
		anim.SetBool("Kowai", true); 
		ready.Play();

		yield return new WaitForSeconds(4);
		anim.SetBool("Kowai", false);
	}
	void Update () 
	{
		transform.Translate(Time.deltaTime*-10, 0, 0);
		if (transform.position.x <= 60.0f) 
		{
			if (gameObject.GetComponent<AudioSource>().isPlaying == false) 
			{
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
		if (transform.position.x <= 30.0f) 
		{
			if(swp == false)
			{
				swp = true;
				StartCoroutine(MyMethod());
			}
		}
		if (transform.position.x <= -113.6220f) 
			{
				Destroy(gameObject);
			}
	} 
}

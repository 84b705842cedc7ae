/*
 * When the player enters this trigger, the "miku" character loses player control and look weight
 * for ten seconds while the "Luciernagas" animation and this object's sound play, and both come
 * back afterwards.
 */
using UnityEngine;
using System.Collections;

using UnitySampleAssets.Characters.ThirdPerson;


/// <summary>
/// Each player entry restarts the 10 second coroutine, so control comes back 10 seconds after the
/// last entry.
/// </summary>
public class LvlTrainingMikuFly : MonoBehaviour 
{

	//------------------------------------------------

	public Animator anim;//----------- Animacion

	//------------------------------------------------

	IEnumerator MyMethod()
	{
		anim.SetBool ("Luciernagas", true);
		gameObject.GetComponent<AudioSource>().Play();//---------------------- Sound

		GameObject.Find ("miku").GetComponent<ThirdPersonUserControl>().enabled = false;
		GameObject.Find ("miku").GetComponent<ThirdPersonCharacter>().lookWeight = 0;
	
		
		yield return new WaitForSeconds(10);
		
		anim.SetBool ("Luciernagas", false);
		
		GameObject.Find ("miku").GetComponent<ThirdPersonUserControl>().enabled = true;
		GameObject.Find ("miku").GetComponent<ThirdPersonCharacter>().lookWeight = 1;
	
			
	}//-----------0 IEnumerator


	//-------------------------------------------

	void OnTriggerEnter (Collider other) 
	{

		if (other.gameObject.tag == "Player") 
		{
			// Stopping the running coroutine first cancels its pending restore, so an earlier
			// entry cannot hand control back partway through the new ten seconds.
			StopAllCoroutines();
			StartCoroutine(MyMethod());
			
		}//-------------------other



	}//---------------------------------

	//-------------------------------------------

}

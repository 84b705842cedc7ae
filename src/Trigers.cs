/*
 * Trigger-volume scripts whose OnTriggerEnter plays a sound, recolors a tile, swaps a texture or
 * changes the main camera's glow tint; TrigersMazeGlow also reacts in OnTriggerExit. Several
 * classes write a message into the Text on "Subtitulos" and start a coroutine that empties it
 * three seconds later. Because they share that label, whichever clear runs first also erases any
 * newer message showing at that moment. The one-shot classes keep a per-instance 0/1 flag that
 * Start sets to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnitySampleAssets.ImageEffects;

//Conejo1 Trigger
public class TrigersAMaze : MonoBehaviour {
	/// <summary>
	/// Only the flag whose number matches this object's name is ever read or set; the others stay
	/// 0.
	/// </summary>
	private int countmsg01;
	private int countmsg02;
	private int countmsg03;
	private int countmsg04;
	private int countmsg05;
	private int countmsg06;
	private int countmsg07;
	private int countmsg08;
	void Start(){
		countmsg01 = 0;
		countmsg02 = 0;
		countmsg03 = 0;
		countmsg04 = 0;
		countmsg05 = 0;
		countmsg06 = 0;
		countmsg07 = 0;
		countmsg08 = 0;
	}

	/// <summary>
	/// Like any coroutine started here, it stops if this GameObject is deactivated or destroyed
	/// before the three seconds pass, and the text then stays on screen.
	/// </summary>
	IEnumerator BorrarNice() {
		yield return new WaitForSeconds(3);
		GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;
	}

	/// <summary>
	/// There is no tag check, so any collider entering, not only the player, uses up the one-shot
	/// message. The chain matches this object's name, so an instance named anything other than
	/// TAMaze01 to TAMaze08 does nothing.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{	
		if( this.name == "TAMaze01" && countmsg01 == 0)
		{
			GameObject.Find("TAMazes").GetComponent<AudioSource>().Play();
			GameObject.Find("Subtitulos").GetComponent<Text>().text = "Nice!!";
			StartCoroutine(BorrarNice());
			countmsg01 = 1;
		}
		else if( this.name == "TAMaze02" && countmsg02 == 0)
		{
			GameObject.Find("TAMazes").GetComponent<AudioSource>().Play();
			GameObject.Find("Subtitulos").GetComponent<Text>().text = "Nice!!";
			StartCoroutine(BorrarNice());
			countmsg02 = 1;
		}
		else if( this.name == "TAMaze03" && countmsg03 == 0)
		{
			GameObject.Find("TAMazes").GetComponent<AudioSource>().Play();
			GameObject.Find("Subtitulos").GetComponent<Text>().text = "Nice!!";
			StartCoroutine(BorrarNice());
			countmsg03 = 1;
		}
		else if( this.name == "TAMaze04" && countmsg04 == 0)
		{
			GameObject.Find("TAMazes").GetComponent<AudioSource>().Play();
			GameObject.Find("Subtitulos").GetComponent<Text>().text = "Nice!!";
			StartCoroutine(BorrarNice());
			countmsg04 = 1;
		}
		else if( this.name == "TAMaze05" && countmsg05 == 0)
		{
			GameObject.Find("TAMazes").GetComponent<AudioSource>().Play();
			GameObject.Find("Subtitulos").GetComponent<Text>().text = "Nice!!";
			StartCoroutine(BorrarNice());
			countmsg05 = 1;
		}
		else if( this.name == "TAMaze06" && countmsg06 == 0)
		{
			GameObject.Find("TAMazes").GetComponent<AudioSource>().Play();
			GameObject.Find("Subtitulos").GetComponent<Text>().text = "Nice!!";
			StartCoroutine(BorrarNice());
			countmsg06 = 1;
		}
		else if( this.name == "TAMaze07" && countmsg07 == 0)
		{
			GameObject.Find("TAMazes").GetComponent<AudioSource>().Play();
			GameObject.Find("Subtitulos").GetComponent<Text>().text = "Nice!!";
			StartCoroutine(BorrarNice());
			countmsg07 = 1;
		}
		else if( this.name == "TAMaze08" && countmsg08 == 0)
		{
			GameObject.Find("TAMazes").GetComponent<AudioSource>().Play();
			GameObject.Find("Subtitulos").GetComponent<Text>().text = "Nice!!";
			StartCoroutine(BorrarNice());
			countmsg08 = 1;
		}
	}	
}

//Conejo 2 Trigger
public class TrigersMaze : MonoBehaviour {
	
	void OnTriggerEnter (Collider other)
	{	
		if(other.gameObject.tag == "Player")
		{
			// Plays on every entry by the player with no one-shot flag, restarting the clip if it
			// is already playing.
			GameObject.Find("TMazes").GetComponent<AudioSource>().Play();
		}
	}
}
//Conejo2 Trigger
public class TrigersMazeColores : MonoBehaviour {
	public AudioSource mazesound;
	
	void OnTriggerEnter (Collider other)
	{	
		if(other.gameObject.tag == "Player")
		{
			//OJO CAMBIANDO COLOR
			if(GetComponent<Renderer>().material.color != Color.white)
			{
				mazesound.Play();
			}

			GetComponent<Renderer>().material.color = Color.white;
		}
	}
}
//Conejo2 Trigger
public class TrigersMazeExEn : MonoBehaviour {
	public Texture TexturaMaze01;
	public Texture TexturaMaze02;
	
	void OnTriggerEnter (Collider other)
	{	//TexturaMaze01 - Exit
		//TexturaMaze02 - Ent
		if(other.gameObject.tag == "Player")
		{
			// Both branches act only while MazeSolve's MeshRenderer is enabled: the exit trigger
			// puts TexturaMaze02 on it, the entrance trigger puts TexturaMaze01, and any other
			// object name does nothing.
			if(this.name == "TMazeExit" && GameObject.Find("MazeSolve").GetComponent<MeshRenderer>().enabled == true)
			{
				GameObject.Find("MazeSolve").GetComponent<Renderer>().material.mainTexture = TexturaMaze02;
			}
			else if(this.name == "TMazeEnt" && GameObject.Find("MazeSolve").GetComponent<MeshRenderer>().enabled == true)
			{
				GameObject.Find("MazeSolve").GetComponent<Renderer>().material.mainTexture = TexturaMaze01;
			}


		}
	}

}
//Conejo2 Trigger
public class TrigersMazeGlow : MonoBehaviour {
	
	void OnTriggerEnter (Collider other)
	{	
		if(other.gameObject.tag == "Player")
		{
			//OJO CAMBIANDO COLOR
			GameObject.Find("MainCamera").GetComponent<GlowEffect>().glowTint = new Color32(105, 105, 105, 0);
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			//OJO CAMBIANDO COLOR
			if(other.transform.position.x >= -79)
			{
				GameObject.Find("MainCamera").GetComponent<GlowEffect>().glowTint = new Color32(64, 61, 61, 0);
			}
		}
	}
}
//Conejo3 Trigger
public class TrigersSMaze : MonoBehaviour {
	private int countmsg2;

	// Use this for initialization
	void Start () {
		countmsg2 = 0;
		
	}

	IEnumerator BorrarNice() {
		yield return new WaitForSeconds(3);
		GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;
	}
	
	void OnTriggerEnter (Collider other)
	{	
		// Unlike TrigersYMaze there is no tag check, so the first collider of any kind to enter
		// uses the message.
		if( countmsg2 == 0)
		{
			GetComponent<AudioSource>().Play();
			GameObject.Find("Subtitulos").GetComponent<Text>().text = "Perfect!! Keep it up";
			StartCoroutine(BorrarNice());
			countmsg2 = 1;
		}
	}
}
//Conejo3 Trigger
public class TrigersSMaze2 : MonoBehaviour {
	private int countmsg3;
	// Use this for initialization
	void Start () {
		countmsg3 = 0;

	}

	IEnumerator BorrarNice() {
		yield return new WaitForSeconds(3);
		GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;
	}
	
	void OnTriggerEnter (Collider other)
	{	
		// Same one-shot pattern as TrigersSMaze, with its own flag and message.
		if( countmsg3 == 0)
		{
			GetComponent<AudioSource>().Play();
			GameObject.Find("Subtitulos").GetComponent<Text>().text = "Great, that\'s the spirit";
			StartCoroutine(BorrarNice());
			countmsg3 = 1;
		}
	}
}
//Conejo4 Trigger
public class TrigersYMaze : MonoBehaviour {
	private int countmsg;

	IEnumerator BorrarTexto() {
		yield return new WaitForSeconds(3);
		GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;
	}

	void Start () {
		countmsg = 0;
		
	}
	
	void OnTriggerEnter (Collider other)
	{	
		// Both conditions must hold; non-player colliders are ignored and do not use up the
		// one-shot flag.
		if(other.gameObject.tag == "Player" && countmsg == 0)
		{
			GetComponent<AudioSource>().Play();
			GameObject.Find("Subtitulos").GetComponent<Text>().text = "I did it!!";
			StartCoroutine(BorrarTexto());
			countmsg = 1;
		}
	}
}

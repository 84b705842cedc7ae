/*
 * Handles clicks on the buttons of a two-jug water puzzle, a big jug that fills to 5 and a small
 * one that fills to 3. The amounts are stored as varb and vars in a shared Lvl08Vars component,
 * next to the swgo flag. Every button object carries its own copy of the script, and every copy
 * raycasts on each click, but only the copy whose own name matches the hit collider acts. Fill,
 * Empty and Combine presses update both the TextMesh labels and the stored amounts. Reaching the
 * winning state starts two hoMove components and the MikuGo coroutine, which sets swgo so that
 * neither winning branch fires again while it stays true.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Lvl08Puzzle01Touch: MonoBehaviour
{
	//Botones para cambiar o sumar los contenidos
	public GameObject txtbig;
	public GameObject txtsmall;
	/// <summary>
	/// Must carry both a Lvl08Vars component, read and written on every accepted press, and an
	/// AudioSource that plays after each one.
	/// </summary>
	public GameObject vars;
	public AudioSource ready2;
	public Animator anim2;

	/// <summary>
	/// Runs once the puzzle is solved. swgo is set before any wait, so a later click cannot pass
	/// the !swgo checks and start a second copy. The wave and subtitle last 2 seconds, and Dest is
	/// destroyed 3 seconds after that, 5 seconds after the start.
	/// </summary>
	IEnumerator MikuGo () 
	{
		vars.GetComponent <Lvl08Vars>().swgo = true;
		anim2.SetBool ("Saludar", true);
		ready2.Play ();
		GameObject.Find ("Subtitulos").GetComponent <Text>().text = "I did it";

		//Spawnea a Miku 
		GameObject.Find ("Dest").transform.position = new Vector3 (0, 0, 0);
		
		yield return new WaitForSeconds(2);
		//Se detiene el saludo y se destruye la flecha direccional
		anim2.SetBool ("Saludar", false);
		GameObject.Find ("Subtitulos").GetComponent <Text>().text = string.Empty;
		Destroy (GameObject.Find ("Dest"), 3f);
	}

	// Update is called once per frame
	void Update ()
	{
		//Si el campo de interaccion es presionado se inicia el script
		if (Input.GetMouseButtonDown (0))
		{
			// Every click casts a ray from the main camera, including clicks that miss the
			// buttons, so the scene needs a camera tagged as main.
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast (ray, out hit))
			{
				//comprueba qué botón a sido presionado para cambiar el valor acorde a cada uno de los contenidos
				if(hit.collider != null)
				{
					// The this.name test stops duplicate actions. Every button's copy of Update
					// sees the same hit, and without it one Combine press would run the pour table
					// once per instance, applying several pours in a row.
					if(hit.collider.name == "BBigFill" && this.name == "BBigFill")
					{
						txtbig.GetComponent <TextMesh>().text = "5 LT";
						// Amounts are only ever assigned whole numbers, so the exact float
						// comparisons in the branches below hold. Any new value must stay whole
						// and match its label.
						vars.GetComponent <Lvl08Vars>().varb = 5f;
						vars.GetComponent <AudioSource>().Play ();
					}
					else if(hit.collider.name == "BSmallFill" && this.name == "BSmallFill" && vars.GetComponent <Lvl08Vars>().varb != 1f)
					{
						// When the big jug holds 1, this branch is skipped and the press falls
						// through to the winning branch below. If swgo is already true there, the
						// press does nothing, not even a sound.
						txtsmall.GetComponent <TextMesh>().text = "3 LT";
						vars.GetComponent <Lvl08Vars>().vars = 3f;
						vars.GetComponent <AudioSource>().Play ();
					}
					else if(hit.collider.name == "BBigEmpty" && this.name == "BBigEmpty")
					{
						txtbig.GetComponent <TextMesh>().text = "0 LT";
						vars.GetComponent <Lvl08Vars>().varb = 0f;
						vars.GetComponent <AudioSource>().Play ();
					}
					else if(hit.collider.name == "BSmallEmpty" && this.name == "BSmallEmpty")
					{
						txtsmall.GetComponent <TextMesh>().text = "0 LT";
						vars.GetComponent <Lvl08Vars>().vars = 0f;
						vars.GetComponent <AudioSource>().Play ();
					}
					//Si se cumple la formula, se activa la secuencia de la miku generada
					else if(hit.collider.name == "BSmallFill" && this.name == "BSmallFill" && vars.GetComponent <Lvl08Vars>().varb == 1f && !vars.GetComponent <Lvl08Vars>().swgo)
					{
						// Filling the small jug while the big one holds 1 gives 3 + 1, the same
						// end state the Combine branch reaches from 4 + 0.
						txtsmall.GetComponent <TextMesh>().text = "3 LT";
						txtbig.GetComponent <TextMesh>().text = "1 LT";
						vars.GetComponent <Lvl08Vars>().vars = 3f;
						vars.GetComponent <Lvl08Vars>().varb = 1f;

						// GameObject.Find returns only active objects, so a missing one throws
						// here before MikuGo starts.
						GameObject.Find ("UltraLowPoly4").GetComponent <hoMove> ().StartMove();
						GameObject.Find ("UltraLowPoly5").GetComponent <hoMove> ().StartMove();
						
						StartCoroutine (MikuGo());
					}
					//Primera secuencia para transvasar liquidos
					else if(hit.collider.name == "BSmallCombine" && this.name == "BSmallCombine")
					{
						// A full pair or an empty pair has nothing to pour, so only the small
						// jug's sound plays. Any state not listed, and 4 + 0 once solved, also
						// changes nothing.
						if (vars.GetComponent <Lvl08Vars>().vars == 3f && vars.GetComponent <Lvl08Vars>().varb == 5f) {
							txtsmall.GetComponent<AudioSource>().Play();
						} else if (vars.GetComponent <Lvl08Vars>().vars == 0f && vars.GetComponent <Lvl08Vars>().varb == 0f) {
							txtsmall.GetComponent<AudioSource>().Play();
						} else if (vars.GetComponent <Lvl08Vars>().varb == 5f && vars.GetComponent <Lvl08Vars>().vars == 0f) {
							// Each entry is a fixed before/after pair, and the pour direction is
							// chosen per state rather than computed from the capacities. A full
							// solve from big 5, small 0: Combine gives 2 + 3, Empty small gives 2
							// + 0, Combine gives 0 + 2, Fill big gives 5 + 2, Combine gives 4 + 3,
							// Empty small gives 4 + 0, and a last Combine wins.
							txtsmall.GetComponent <TextMesh>().text = "3 LT";
							txtbig.GetComponent <TextMesh>().text = "2 LT"; 	
							vars.GetComponent <Lvl08Vars>().vars = 3f;
							vars.GetComponent <Lvl08Vars>().varb = 2f;
						} else if (vars.GetComponent <Lvl08Vars>().varb == 0f && vars.GetComponent <Lvl08Vars>().vars == 3f) {
							txtsmall.GetComponent <TextMesh>().text = "0 LT";
							txtbig.GetComponent <TextMesh>().text = "3 LT"; 
							vars.GetComponent <Lvl08Vars>().vars = 0f;
							vars.GetComponent <Lvl08Vars>().varb = 3f;
						}else if (vars.GetComponent <Lvl08Vars>().varb == 3f && vars.GetComponent <Lvl08Vars>().vars == 2f) {
							txtsmall.GetComponent <TextMesh>().text = "0 LT";
							txtbig.GetComponent <TextMesh>().text = "5 LT"; 	
							vars.GetComponent <Lvl08Vars>().vars = 0f;
							vars.GetComponent <Lvl08Vars>().varb = 5f;
						} else if (vars.GetComponent <Lvl08Vars>().varb == 2f && vars.GetComponent <Lvl08Vars>().vars == 3f) {
							txtsmall.GetComponent <TextMesh>().text = "0 LT";
							txtbig.GetComponent <TextMesh>().text = "5 LT"; 	
							vars.GetComponent <Lvl08Vars>().vars = 0f;
							vars.GetComponent <Lvl08Vars>().varb = 5f;
						} else if (vars.GetComponent <Lvl08Vars>().varb == 2f && vars.GetComponent <Lvl08Vars>().vars == 0f) {
							txtsmall.GetComponent <TextMesh>().text = "2 LT";
							txtbig.GetComponent <TextMesh>().text = "0 LT"; 
							vars.GetComponent <Lvl08Vars>().vars = 2f;
							vars.GetComponent <Lvl08Vars>().varb = 0f;
						} else if (vars.GetComponent <Lvl08Vars>().varb == 0f && vars.GetComponent <Lvl08Vars>().vars == 2f) {
							txtsmall.GetComponent <TextMesh>().text = "0 LT";
							txtbig.GetComponent <TextMesh>().text = "2 LT"; 
							vars.GetComponent <Lvl08Vars>().vars = 0f;
							vars.GetComponent <Lvl08Vars>().varb = 2f;
						} else if (vars.GetComponent <Lvl08Vars>().varb == 5f && vars.GetComponent <Lvl08Vars>().vars == 2f) {
							txtsmall.GetComponent <TextMesh>().text = "3 LT";
							txtbig.GetComponent <TextMesh>().text = "4 LT"; 	
							vars.GetComponent <Lvl08Vars>().vars = 3f;
							vars.GetComponent <Lvl08Vars>().varb = 4f;
						} else if (vars.GetComponent <Lvl08Vars>().varb == 3f && vars.GetComponent <Lvl08Vars>().vars == 0f) {
							txtsmall.GetComponent <TextMesh>().text = "3 LT";
							txtbig.GetComponent <TextMesh>().text = "0 LT"; 	
							vars.GetComponent <Lvl08Vars>().vars = 3f;
							vars.GetComponent <Lvl08Vars>().varb = 0f;
						} else if (vars.GetComponent <Lvl08Vars>().varb == 4f && vars.GetComponent <Lvl08Vars>().vars == 3f) {
							txtsmall.GetComponent <TextMesh>().text = "2 LT";
							txtbig.GetComponent <TextMesh>().text = "5 LT"; 	
							vars.GetComponent <Lvl08Vars>().vars = 2f;
							vars.GetComponent <Lvl08Vars>().varb = 5f;
						} else if (vars.GetComponent <Lvl08Vars>().varb == 4f && vars.GetComponent <Lvl08Vars>().vars == 0f && !vars.GetComponent <Lvl08Vars>().swgo) {
							// This Combine win shows 3 and 1 on the labels, as the Fill win does,
							// rather than 4 and 0.
							txtsmall.GetComponent <TextMesh>().text = "3 LT";
							txtbig.GetComponent <TextMesh>().text = "1 LT";
							vars.GetComponent <Lvl08Vars>().vars = 3f;
							vars.GetComponent <Lvl08Vars>().varb = 1f;
							
							GameObject.Find ("UltraLowPoly4").GetComponent <hoMove> ().StartMove();
							GameObject.Find ("UltraLowPoly5").GetComponent <hoMove> ().StartMove();
							
							StartCoroutine (MikuGo());
						} else if (vars.GetComponent <Lvl08Vars>().varb == 1f && vars.GetComponent <Lvl08Vars>().vars == 0f) {
							txtsmall.GetComponent <TextMesh>().text = "1 LT";
							txtbig.GetComponent <TextMesh>().text = "0 LT"; 	
							vars.GetComponent <Lvl08Vars>().vars = 1f;
							vars.GetComponent <Lvl08Vars>().varb = 0f;
						} else if (vars.GetComponent <Lvl08Vars>().varb == 0f && vars.GetComponent <Lvl08Vars>().vars == 1f) {
							txtsmall.GetComponent <TextMesh>().text = "0 LT";
							txtbig.GetComponent <TextMesh>().text = "1 LT"; 	
							vars.GetComponent <Lvl08Vars>().vars = 0f;
							vars.GetComponent <Lvl08Vars>().varb = 1f;
						} else if (vars.GetComponent <Lvl08Vars>().varb == 3f && vars.GetComponent <Lvl08Vars>().vars == 3f) {
							txtsmall.GetComponent <TextMesh>().text = "1 LT";
							txtbig.GetComponent <TextMesh>().text = "5 LT";
							vars.GetComponent <Lvl08Vars>().vars = 1f;
							vars.GetComponent <Lvl08Vars>().varb = 5f;
						} else if (vars.GetComponent <Lvl08Vars>().varb == 1f && vars.GetComponent <Lvl08Vars>().vars == 3f) {
							txtsmall.GetComponent <TextMesh>().text = "0 LT";
							txtbig.GetComponent <TextMesh>().text = "4 LT";
							vars.GetComponent <Lvl08Vars>().vars = 0f;
							vars.GetComponent <Lvl08Vars>().varb = 4f;
						} else if (vars.GetComponent <Lvl08Vars>().varb == 5f && vars.GetComponent <Lvl08Vars>().vars == 1f) {
							txtsmall.GetComponent <TextMesh>().text = "3 LT";
							txtbig.GetComponent <TextMesh>().text = "3 LT";
							vars.GetComponent <Lvl08Vars>().vars = 3f;
							vars.GetComponent <Lvl08Vars>().varb = 3f;
						}

						// Plays on every Combine press, including the states that change nothing.
						// The two states at the top therefore play both this sound and the small
						// jug's.
						vars.GetComponent <AudioSource>().Play ();
					}
				}
			}
		}
	}
}

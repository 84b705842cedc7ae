/*
 * Decides the result of a five-rabbit race. The TexturasSheets component on varconejo2 holds the
 * player's pick in Conejo, and each LLegada0N handler writes its own lane number N into Conejo2,
 * then compares the two. A match counts a win, adds to wins and plays the MikuGo2 cheer; a
 * mismatch plays MikuLost. Either way, all five cones are reset and stopped, both fields go back
 * to 0, the race sound stops and the five pick markers are hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Lvl04LlegadaRace : MonoBehaviour
{
    /// <summary>
    /// Voice clip played by MikuGo2 when the player's pick wins.
    /// </summary>
    public AudioSource ready3;
    /// <summary>
    /// Animator driven by the Saludar and Lost bools that the two coroutines raise and lower.
    /// </summary>
    public Animator anim3;
		/// <summary>
		/// Holds the TexturasSheets component whose Conejo, Conejo2 and wins fields every handler
		/// reads and clears.
		/// </summary>
		public GameObject varconejo2;
		/// <summary>
		/// The five racers. Every handler resets and stops all of them, whatever the outcome.
		/// </summary>
		public GameObject cone01;
    public GameObject cone02;
    public GameObject cone03;
    public GameObject cone04;
    public GameObject cone05;
		/// <summary>
		/// Loaded once in Start from PartiCheck11. While it is 0, a win destroys the PariCube01
		/// object.
		/// </summary>
		private float swp;
    /// <summary>
    /// Image passed to WindowsManager.AddWindow when wins reaches 3.
    /// </summary>
    public Texture ach8Tex;

    /// <summary>
    /// Raises Saludar, plays ready3 and shows Perfect!!! in the Subtitulos text, then after 3
    /// seconds lowers the bool and clears the text. The text object is looked up by name at both
    /// points, so it must exist for the whole 3 seconds.
    /// </summary>
    IEnumerator MikuGo2()
    {
        anim3.SetBool("Saludar", true);
        ready3.Play();
        GameObject.Find("Subtitulos").GetComponent<Text>().text = "Perfect!!!";
        yield return new WaitForSeconds(3);
        anim3.SetBool("Saludar", false);
        GameObject.Find("Subtitulos").GetComponent<Text>().text = string.Empty;
    }
    /// <summary>
    /// Holds the Lost bool for 2.5 seconds while the RaceRabbit object's audio plays.
    /// </summary>
    IEnumerator MikuLost()
    {
        anim3.SetBool("Lost", true);
				GameObject.Find("RaceRabbit").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2.5f);
        anim3.SetBool("Lost", false);
    }
		/// <summary>
		/// Any exception from the load falls back to 0, which is the value that lets a win destroy
		/// PariCube01.
		/// </summary>
		void Start () {
			try{
				swp = Load.LoadFloat("PartiCheck11");
				}
				catch 
					{
					swp = 0;
					}
		}
		/// <summary>
		/// Finish handler for lane 1. Example: if the player clicked rabbitrun03, Conejo is 3; this
		/// handler sets Conejo2 to 1, 1 differs from 3, and the loss branch runs. In LLegada03 the
		/// same pick would give 3 equals 3 and a win.
		/// </summary>
		void LLegada01()
		{
			// Runs only when Conejo2 is 0 on entry. Both branches below set it back to 0 before
			// the handler ends.
			if(varconejo2.GetComponent<TexturasSheets>().Conejo2==0)
			{
				varconejo2.GetComponent<TexturasSheets>().Conejo2=1;
			// If no pick was made, Conejo is 0, which never equals the lane number set just above,
			// so the loss branch runs.
			if(varconejo2.GetComponent<TexturasSheets>().Conejo==varconejo2.GetComponent<TexturasSheets>().Conejo2)
			{
			// Reset then Stop on each cone, the same pair the loss branch uses.
			cone01.GetComponent<hoMove>().Reset();
			cone01.GetComponent<hoMove>().Stop();
			cone02.GetComponent<hoMove>().Reset();
			cone02.GetComponent<hoMove>().Stop();
			cone03.GetComponent<hoMove>().Reset();
			cone03.GetComponent<hoMove>().Stop();
			cone04.GetComponent<hoMove>().Reset();
			cone04.GetComponent<hoMove>().Stop();
			cone05.GetComponent<hoMove>().Reset();
			cone05.GetComponent<hoMove>().Stop();	
			// swp is fixed after Start, so this check gives the same answer for every win in the
			// scene.
			if(swp== 0)
			{
			Destroy(GameObject.Find("PariCube01"));
			}
			// The cheer runs as a coroutine on this object, so it is cut short if the object is
			// deactivated before its 3 seconds pass.
			StartCoroutine(MikuGo2 ());
			// Shows PosteRace03 on a win. The loss branch shows PosteRace02 instead, and Randomiz
			// in Lvl04RaceRabbit hides both when the next race starts.
			GameObject.Find("PosteRace03").GetComponent<MeshRenderer>().enabled=true;
			// Clearing Conejo re-enables picking, because Lvl04RaceRabbit only reads clicks while
			// Conejo is 0.
			varconejo2.GetComponent<TexturasSheets>().Conejo2=0;
			varconejo2.GetComponent<TexturasSheets>().Conejo=0;
			// wins is never reset in this file and the check is an equality, so the ach8 save and
			// its window happen on the third win only, not on the fourth or later ones.
			varconejo2.GetComponent<TexturasSheets>().wins++;
			if(varconejo2.GetComponent<TexturasSheets>().wins== 3)
			{
			Save.SaveFloat ("ach8",1);
			WindowsManager.AddWindow (ach8Tex, 170, 7);
			}
			}
			else
			{
			// Loss branch: the same cone reset and field clearing as a win, but wins is unchanged,
			// no cheer plays, and PosteRace02 is shown instead of PosteRace03.
			StartCoroutine(MikuLost ());
			GameObject.Find("RaceRabbit").GetComponent<AudioSource>().Play();
			cone01.GetComponent<hoMove>().Reset();
			cone01.GetComponent<hoMove>().Stop();
			cone02.GetComponent<hoMove>().Reset();
			cone02.GetComponent<hoMove>().Stop();
			cone03.GetComponent<hoMove>().Reset();
			cone03.GetComponent<hoMove>().Stop();
			cone04.GetComponent<hoMove>().Reset();
			cone04.GetComponent<hoMove>().Stop();
			cone05.GetComponent<hoMove>().Reset();
			cone05.GetComponent<hoMove>().Stop();	
			varconejo2.GetComponent<TexturasSheets>().Conejo2=0;
			varconejo2.GetComponent<TexturasSheets>().Conejo=0;
			GameObject.Find("PosteRace02").GetComponent<MeshRenderer>().enabled=true;
			}
			// Runs after either branch: stops the race sound that Randomiz started and hides all
			// five pick markers.
			GameObject.Find("rabbitrun01").GetComponent<AudioSource>().Stop();
			GameObject.Find("rabbitrun01Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun02Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun03Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun04Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun05Cube").GetComponent<MeshRenderer>().enabled=false;
			}
		}
		/// <summary>
		/// Same steps as LLegada01 with lane number 2. A change to one handler must be copied into
		/// all five to keep the lanes alike.
		/// </summary>
		void LLegada02()
		{
			if(varconejo2.GetComponent<TexturasSheets>().Conejo2==0)
			{
				// Example: a pick of 2 matches here and wins; picks 1, 3, 4, 5 or 0 lose.
				varconejo2.GetComponent<TexturasSheets>().Conejo2=2;
			if(varconejo2.GetComponent<TexturasSheets>().Conejo==varconejo2.GetComponent<TexturasSheets>().Conejo2)
			{
			cone01.GetComponent<hoMove>().Reset();
			cone01.GetComponent<hoMove>().Stop();
			cone02.GetComponent<hoMove>().Reset();
			cone02.GetComponent<hoMove>().Stop();
			cone03.GetComponent<hoMove>().Reset();
			cone03.GetComponent<hoMove>().Stop();
			cone04.GetComponent<hoMove>().Reset();
			cone04.GetComponent<hoMove>().Stop();
			cone05.GetComponent<hoMove>().Reset();
			cone05.GetComponent<hoMove>().Stop();	
			if(swp== 0)
			{
			Destroy(GameObject.Find("PariCube01"));
			}
			StartCoroutine(MikuGo2 ());
			GameObject.Find("PosteRace03").GetComponent<MeshRenderer>().enabled=true;
			varconejo2.GetComponent<TexturasSheets>().Conejo2=0;
			varconejo2.GetComponent<TexturasSheets>().Conejo=0;
			// wins counts across all lanes, so three wins on any mix of lanes reach the ach8
			// check.
			varconejo2.GetComponent<TexturasSheets>().wins++;
			if(varconejo2.GetComponent<TexturasSheets>().wins== 3)
			{
			Save.SaveFloat ("ach8",1);
			WindowsManager.AddWindow (ach8Tex, 170, 7);
			}
			}
			else
			{
			// Loss branch, identical to LLegada01's.
			StartCoroutine(MikuLost ());
			GameObject.Find("RaceRabbit").GetComponent<AudioSource>().Play();
			cone01.GetComponent<hoMove>().Reset();
			cone01.GetComponent<hoMove>().Stop();
			cone02.GetComponent<hoMove>().Reset();
			cone02.GetComponent<hoMove>().Stop();
			cone03.GetComponent<hoMove>().Reset();
			cone03.GetComponent<hoMove>().Stop();
			cone04.GetComponent<hoMove>().Reset();
			cone04.GetComponent<hoMove>().Stop();
			cone05.GetComponent<hoMove>().Reset();
			cone05.GetComponent<hoMove>().Stop();	
			varconejo2.GetComponent<TexturasSheets>().Conejo2=0;
			varconejo2.GetComponent<TexturasSheets>().Conejo=0;
			GameObject.Find("PosteRace02").GetComponent<MeshRenderer>().enabled=true;
			}
			GameObject.Find("rabbitrun01").GetComponent<AudioSource>().Stop();
			GameObject.Find("rabbitrun01Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun02Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun03Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun04Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun05Cube").GetComponent<MeshRenderer>().enabled=false;
			}
		}
		/// <summary>
		/// Same steps as LLegada01 with lane number 3.
		/// </summary>
		void LLegada03()
		{
			if(varconejo2.GetComponent<TexturasSheets>().Conejo2==0)
			{
				// A pick of 3 wins here; any other value of Conejo, including 0, loses.
				varconejo2.GetComponent<TexturasSheets>().Conejo2=3;
			if(varconejo2.GetComponent<TexturasSheets>().Conejo==varconejo2.GetComponent<TexturasSheets>().Conejo2)
			{
			cone01.GetComponent<hoMove>().Reset();
			cone01.GetComponent<hoMove>().Stop();
			cone02.GetComponent<hoMove>().Reset();
			cone02.GetComponent<hoMove>().Stop();
			cone03.GetComponent<hoMove>().Reset();
			cone03.GetComponent<hoMove>().Stop();
			cone04.GetComponent<hoMove>().Reset();
			cone04.GetComponent<hoMove>().Stop();
			cone05.GetComponent<hoMove>().Reset();
			cone05.GetComponent<hoMove>().Stop();	
			if(swp== 0)
			{
			Destroy(GameObject.Find("PariCube01"));
			}
			StartCoroutine(MikuGo2 ());
			GameObject.Find("PosteRace03").GetComponent<MeshRenderer>().enabled=true;
			varconejo2.GetComponent<TexturasSheets>().Conejo2=0;
			varconejo2.GetComponent<TexturasSheets>().Conejo=0;
			// Same shared counter as the other lanes; only the exact value 3 triggers the ach8
			// save.
			varconejo2.GetComponent<TexturasSheets>().wins++;
			if(varconejo2.GetComponent<TexturasSheets>().wins== 3)
			{
			Save.SaveFloat ("ach8",1);
			WindowsManager.AddWindow (ach8Tex, 170, 7);
			}
			}
			else
			{
			StartCoroutine(MikuLost ());
			GameObject.Find("RaceRabbit").GetComponent<AudioSource>().Play();
			cone01.GetComponent<hoMove>().Reset();
			cone01.GetComponent<hoMove>().Stop();
			cone02.GetComponent<hoMove>().Reset();
			cone02.GetComponent<hoMove>().Stop();
			cone03.GetComponent<hoMove>().Reset();
			cone03.GetComponent<hoMove>().Stop();
			cone04.GetComponent<hoMove>().Reset();
			cone04.GetComponent<hoMove>().Stop();
			cone05.GetComponent<hoMove>().Reset();
			cone05.GetComponent<hoMove>().Stop();	
			varconejo2.GetComponent<TexturasSheets>().Conejo2=0;
			varconejo2.GetComponent<TexturasSheets>().Conejo=0;
			GameObject.Find("PosteRace02").GetComponent<MeshRenderer>().enabled=true;
			}
			// Cleanup shared by both outcomes, as in LLegada01.
			GameObject.Find("rabbitrun01").GetComponent<AudioSource>().Stop();
			GameObject.Find("rabbitrun01Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun02Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun03Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun04Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun05Cube").GetComponent<MeshRenderer>().enabled=false;
			}
		}
		/// <summary>
		/// Same steps as LLegada01 with lane number 4.
		/// </summary>
		void LLegada04()
		{
			if(varconejo2.GetComponent<TexturasSheets>().Conejo2==0)
			{
				// A pick of 4 wins here; any other value of Conejo loses.
				varconejo2.GetComponent<TexturasSheets>().Conejo2=4;
			if(varconejo2.GetComponent<TexturasSheets>().Conejo==varconejo2.GetComponent<TexturasSheets>().Conejo2)
			{
			cone01.GetComponent<hoMove>().Reset();
			cone01.GetComponent<hoMove>().Stop();
			cone02.GetComponent<hoMove>().Reset();
			cone02.GetComponent<hoMove>().Stop();
			cone03.GetComponent<hoMove>().Reset();
			cone03.GetComponent<hoMove>().Stop();
			cone04.GetComponent<hoMove>().Reset();
			cone04.GetComponent<hoMove>().Stop();
			cone05.GetComponent<hoMove>().Reset();
			cone05.GetComponent<hoMove>().Stop();	
			if(swp== 0)
			{
			Destroy(GameObject.Find("PariCube01"));
			}
			StartCoroutine(MikuGo2 ());
			GameObject.Find("PosteRace03").GetComponent<MeshRenderer>().enabled=true;
			varconejo2.GetComponent<TexturasSheets>().Conejo2=0;
			varconejo2.GetComponent<TexturasSheets>().Conejo=0;
			varconejo2.GetComponent<TexturasSheets>().wins++;
			if(varconejo2.GetComponent<TexturasSheets>().wins== 3)
			{
			Save.SaveFloat ("ach8",1);
			WindowsManager.AddWindow (ach8Tex, 170, 7);
			}
			}
			else
			{
			// Loss branch, identical to LLegada01's.
			StartCoroutine(MikuLost ());
			GameObject.Find("RaceRabbit").GetComponent<AudioSource>().Play();
			cone01.GetComponent<hoMove>().Reset();
			cone01.GetComponent<hoMove>().Stop();
			cone02.GetComponent<hoMove>().Reset();
			cone02.GetComponent<hoMove>().Stop();
			cone03.GetComponent<hoMove>().Reset();
			cone03.GetComponent<hoMove>().Stop();
			cone04.GetComponent<hoMove>().Reset();
			cone04.GetComponent<hoMove>().Stop();
			cone05.GetComponent<hoMove>().Reset();
			cone05.GetComponent<hoMove>().Stop();	
			varconejo2.GetComponent<TexturasSheets>().Conejo2=0;
			varconejo2.GetComponent<TexturasSheets>().Conejo=0;
			GameObject.Find("PosteRace02").GetComponent<MeshRenderer>().enabled=true;
			}
			GameObject.Find("rabbitrun01").GetComponent<AudioSource>().Stop();
			GameObject.Find("rabbitrun01Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun02Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun03Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun04Cube").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("rabbitrun05Cube").GetComponent<MeshRenderer>().enabled=false;
			}
		}
		/// <summary>
		/// Same steps as LLegada01 with lane number 5.
		/// </summary>
		void LLegada05()
		{
			if(varconejo2.GetComponent<TexturasSheets>().Conejo2==0)
			{
				// A pick of 5 wins here; any other value of Conejo loses.
				varconejo2.GetComponent<TexturasSheets>().Conejo2=5;
			if(varconejo2.GetComponent<TexturasSheets>().Conejo==varconejo2.GetComponent<TexturasSheets>().Conejo2)
			{
			cone01.GetComponent<hoMove>().Reset();
			cone01.GetComponent<hoMove>().Stop();
			cone02.GetComponent<hoMove>().Reset();
			cone02.GetComponent<hoMove>().Stop();
			cone03.GetComponent<hoMove>().Reset();
			cone03.GetComponent<hoMove>().Stop();
			cone04.GetComponent<hoMove>().Reset();
			cone04.GetComponent<hoMove>().Stop();
			cone05.GetComponent<hoMove>().Reset();
			cone05.GetComponent<hoMove>().Stop();	
			if(swp== 0)
			{
			Destroy(GameObject.Find("PariCube01"));
			}
			StartCoroutine(MikuGo2 ());
			GameObject.Find("PosteRace03").GetComponent<MeshRenderer>().enabled=true;
			varconejo2.GetComponent<TexturasSheets>().Conejo2=0;
			varconejo2.GetComponent<TexturasSheets>().Conejo=0;
			varconejo2.GetComponent<TexturasSheets>().wins++;
			if(varconejo2.GetComponent<TexturasSheets>().wins== 3)
			{
			Save.SaveFloat ("ach8",1);
			WindowsManager.AddWindow (ach8Tex, 170, 7);
			}
			}
				else
					{
					 // Loss branch, identical to LLegada01's.
					 StartCoroutine(MikuLost ());
					 GameObject.Find("RaceRabbit").GetComponent<AudioSource>().Play();
					 cone01.GetComponent<hoMove>().Reset();
					 cone01.GetComponent<hoMove>().Stop();
					 cone02.GetComponent<hoMove>().Reset();
					 cone02.GetComponent<hoMove>().Stop();
					 cone03.GetComponent<hoMove>().Reset();
					 cone03.GetComponent<hoMove>().Stop();
					 cone04.GetComponent<hoMove>().Reset();
					 cone04.GetComponent<hoMove>().Stop();
					 cone05.GetComponent<hoMove>().Reset();
					 cone05.GetComponent<hoMove>().Stop();	
					 varconejo2.GetComponent<TexturasSheets>().Conejo2=0;
					 varconejo2.GetComponent<TexturasSheets>().Conejo=0;
					 GameObject.Find("PosteRace02").GetComponent<MeshRenderer>().enabled=true;
					 }
					 // Cleanup shared by both outcomes: race sound off and all pick markers
					 // hidden.
					 GameObject.Find("rabbitrun01").GetComponent<AudioSource>().Stop();
					 GameObject.Find("rabbitrun01Cube").GetComponent<MeshRenderer>().enabled=false;
					 GameObject.Find("rabbitrun02Cube").GetComponent<MeshRenderer>().enabled=false;
					 GameObject.Find("rabbitrun03Cube").GetComponent<MeshRenderer>().enabled=false;
					 GameObject.Find("rabbitrun04Cube").GetComponent<MeshRenderer>().enabled=false;
					 GameObject.Find("rabbitrun05Cube").GetComponent<MeshRenderer>().enabled=false;
				}
			}
}

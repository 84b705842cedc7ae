/*
 * Every achievement button carries its own copy of this script. On each tap every copy raycasts
 * from the main camera, and only the copy whose object name matches the collider hit writes that
 * achievement's description to the shared "caption" TextMesh and plays the menu click sound. Start
 * writes the default instruction caption whenever the scene starts.
 */
using UnityEngine;

public class MenuAchievement : MonoBehaviour 
{
	/// <summary>
	/// This click sound is borrowed from the MenuModule object and found once in Start, so
	/// MenuModule must exist with an AudioSource when the scene starts.
	/// </summary>
	AudioSource clicaud;


	void Start()
	{
		clicaud = GameObject.Find ("MenuModule").GetComponent<AudioSource>();
		GameObject.Find ("caption").GetComponent <TextMesh>().text = "Touch the items in order to see the description of the achievement.";
	}
	
	
	void Update () 
	{
		
		// Reacts to a press of the primary mouse button; by default Unity also reports a single
		// touch as this button.
		if(Input.GetMouseButtonDown(0))
		{
			
			// Camera.main is the first enabled camera tagged MainCamera. The ray starts at the
			// pointer's screen position, and the raycast reports only the nearest collider.
			Ray clickRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit clickHit;
			if(Physics.Raycast(clickRay,out clickHit))
			{
				
				if(clickHit.collider != null)
				{
					// Both conditions are needed. The hit name picks the button, and the own-name
					// check makes sure only that button's copy of the script acts, so one tap
					// gives one sound and one caption write rather than one per button.
					if(clickHit.collider.name == "BtnAch01"&& name == "BtnAch01")
					{
						clicaud.Play();//---------------------- Sound
						GameObject.Find ("caption").GetComponent <TextMesh>().text = "In the Main Menu, Touch Miku's Head.";
					}
					else if(clickHit.collider.name == "BtnAch02"&& name == "BtnAch02")
					{
						clicaud.Play();//---------------------- Sound
						GameObject.Find ("caption").GetComponent <TextMesh>().text = "In the Main Menu, Touch 10 Times Miku's Head";
					}
					else if(clickHit.collider.name == "BtnAch03"&& name == "BtnAch03")
					{
						clicaud.Play();//---------------------- Sound
						GameObject.Find ("caption").GetComponent <TextMesh>().text = "Complete the First Puzzle";						
					}
					else if(clickHit.collider.name == "BtnAch04"&& name == "BtnAch04")
					{
						clicaud.Play();//---------------------- Sound
						GameObject.Find ("caption").GetComponent <TextMesh>().text = "Find the Little Miku in the First Level";						
					}
					else if(clickHit.collider.name == "BtnAch05"&& name == "BtnAch05")
					{
						clicaud.Play();//---------------------- Sound
						GameObject.Find ("caption").GetComponent <TextMesh>().text = "Place the Earth on the Pedestal in the Do Re Mi Stage.";						
					}
					else if(clickHit.collider.name == "BtnAch06"&& name == "BtnAch06")
					{
						clicaud.Play();//---------------------- Sound
						GameObject.Find ("caption").GetComponent <TextMesh>().text = "Find the Little Miku in the 'Route 39' Level";						
					}
					else if(clickHit.collider.name == "BtnAch07"&& name == "BtnAch07")
					{
						clicaud.Play();//---------------------- Sound
						GameObject.Find ("caption").GetComponent <TextMesh>().text = "Hit the '39' Logo with the Cannon in the 'Route 39' Level";						
					}
					else if(clickHit.collider.name == "BtnAch08"&& name == "BtnAch08")
					{
						clicaud.Play();//---------------------- Sound
						GameObject.Find ("caption").GetComponent <TextMesh>().text = "Win the Rabbit Race Three Times in the 'Route 01' Level.";						
					}
					else if(clickHit.collider.name == "BtnAch09"&& name == "BtnAch09")
					{
						clicaud.Play();//---------------------- Sound
						GameObject.Find ("caption").GetComponent <TextMesh>().text = "Find three Crystal Ore in MichiLand level";						
					}
					else if(clickHit.collider.name == "BtnAch10"&& name == "BtnAch10")
					{
						clicaud.Play();//---------------------- Sound
						GameObject.Find ("caption").GetComponent <TextMesh>().text = "Find the little Miku in the MichiLand level";						
					}
					else if(clickHit.collider.name == "BtnAch11"&& name == "BtnAch11")
					{
						clicaud.Play();//---------------------- Sound
						GameObject.Find ("caption").GetComponent <TextMesh>().text = "Catch the Yellow Fish in Deep Sea Level.";						
					}
					else if(clickHit.collider.name == "BtnAch12"&& name == "BtnAch12")
					{
						clicaud.Play();//---------------------- Sound
						GameObject.Find ("caption").GetComponent <TextMesh>().text = "Get the Little Miku in the Merry Merry Xmas level";						
					}
					else if(clickHit.collider.name == "BtnAch13"&& name == "BtnAch13")
					{
						clicaud.Play();//---------------------- Sound
						GameObject.Find ("caption").GetComponent <TextMesh>().text = "Find the Pumpkin in the Floating Island level";						
					}
					else if(clickHit.collider.name == "BtnAch14"&& name == "BtnAch14")
					{
						clicaud.Play();//---------------------- Sound
						GameObject.Find ("caption").GetComponent <TextMesh>().text = "Complete All the Music Sheet";						
					}
					else if(clickHit.collider.name == "BtnAch15"&& name == "BtnAch15")
					{
						clicaud.Play();//---------------------- Sound
						// Hits on anything not named BtnAch01 to BtnAch15, or on a button without
						// this script, fall through and leave the caption unchanged.
						GameObject.Find ("caption").GetComponent <TextMesh>().text = "Get Miku's Concert.";						
					}

				}
				
			}
			
		}
		
		
	}
	
}

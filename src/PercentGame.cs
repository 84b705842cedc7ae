/*
 * At start, shows a completion percentage on the subtitle text, built from the saved level
 * counter, the Diva flag and the sum of fifteen achievement flags.
 */
using UnityEngine; //requires this namespace for all unityscript code
using System.Collections; //required for c# to use IEnumerator
using UnityEngine.UI;

public class PercentGame : MonoBehaviour {

	private float swnxt;
	private float diva;
	private float complete;

	// Use this for initialization
	void Start () {
	
		swnxt = Load.LoadFloat("NxtLevel");
		diva = Load.LoadFloat ("Diva");

		complete = Load.LoadFloat ("ach1") + Load.LoadFloat ("ach2") + Load.LoadFloat ("ach3") + Load.LoadFloat ("ach4") +
					Load.LoadFloat ("ach5") + Load.LoadFloat ("ach6") + Load.LoadFloat ("ach7") + Load.LoadFloat ("ach8") +
					Load.LoadFloat ("ach9") + Load.LoadFloat ("ach10") + Load.LoadFloat ("ach11") + Load.LoadFloat ("ach12") +
					Load.LoadFloat ("ach13") + Load.LoadFloat ("ach14") + Load.LoadFloat ("ach15");

		if (swnxt >= 2) {
			if(diva == 0){
				// Example: NxtLevel 3, Diva 0 and five achievements give (2*9)+(5*0.6+1) = 22,
				// shown as "22% Complete". With Diva set, the level term uses 3*9, giving 31.
				// Below level 2 the text is left unchanged.
				complete = ((swnxt - 1) * 9) + ((complete * 0.6f)+1);
				GameObject.Find("Subtitulos").GetComponent<Text>().text = complete + "% Complete";

			} else {
				complete = (swnxt  * 9) + ((complete * 0.6f)+1);
				GameObject.Find("Subtitulos").GetComponent<Text>().text = complete + "% Complete";
				
			}
		}
	
	}
}

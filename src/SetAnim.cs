/*
 * At start, resets the saved Gigante flag to 0 and picks a random menu pose for miku.
 */
using UnityEngine; //requires this namespace for all unityscript code
using System.Collections; //required for c# to use IEnumerator
using System;

public class SetAnim : MonoBehaviour {
	
	private Animator anim;

	private int setanim;

	// Use this for initialization
	void Start () {

		Save.SaveFloat ("Gigante", 0f);

		anim = GameObject.Find("miku").GetComponent<Animator>();

		// The integer overload excludes the upper bound, so setanim is 1 to 7. Values 1–3 keep the
		// default pose; 4–7 turn RotaMiku and set one animator flag.
		setanim = UnityEngine.Random.Range (1,8);

		switch (setanim) {
		case 1:break;
		case 2:break;
		case 3:break;
		case 4:
			GameObject.Find ("RotaMiku").transform.Rotate (0, -20, 0);
			anim.SetBool ("AnimMenu4", true);
			break;
		case 5:
			GameObject.Find ("RotaMiku").transform.Rotate (0, -20, 0);
			anim.SetBool ("AnimMenu", true);
			break;
		case 6:
			GameObject.Find ("RotaMiku").transform.Rotate (0, -50, 0);
			anim.SetBool ("AnimMenu2", true);
			break;
		case 7:
			GameObject.Find ("RotaMiku").transform.Rotate (0, -50, 0);
			anim.SetBool ("AnimMenu3", true);
			break;
		}
	}

}

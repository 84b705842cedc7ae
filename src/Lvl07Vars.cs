/*
 * Shared level-7 counters that other scripts reach through GameObject.Find("BoxGifts"); the ...Ok
 * fields serve as flags set to 1.
 */
using UnityEngine;

public class Lvl07Vars : MonoBehaviour {

	public float CountPresents;
	public float CountReno1;
	public float CountReno2;
	public float CountReno3;
	public float CountReno4;
	public float CountRenoOk;
	public float CountMiku1;
	public float CountMiku2;
	public float CountMiku3;
	public float CountMiku4;
	public float CountMikuOk;
	public float CountChibi1;
	public float CountChibi2;
	public float CountChibi3;
	public float CountChibi4;
	public float CountChibiOk;

}

/*
 * When a collider tagged Hit enters this trigger, the tag of this object (Status0 to Status7)
 * picks a level N. The code restarts the radares clip at a pitch that rises as N falls and writes
 * N into the RadarStatus of the Lvl04ScopeTrig on rs. It also clears the Subtitulos2 text and
 * shows exactly one of eight Point markers. Lvl04RevealBtn reads that RadarStatus when Reveal is
 * clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Characters.ThirdPerson;

public class Lvl04RadarTrig : MonoBehaviour {

	/// <summary>
	/// The clip is restarted on each hit, and its pitch encodes the level: 2.0 at Status0 down to
	/// 0.6 at Status7, so a lower pitch means a higher level.
	/// </summary>
	public AudioSource radares;

	/// <summary>
	/// Must carry a Lvl04ScopeTrig component; each branch writes the level into its RadarStatus,
	/// which Lvl04RevealBtn later grades.
	/// </summary>
	public GameObject rs;

	/// <summary>
	/// The eight if statements all require the Hit tag and differ only in the Status tag they
	/// expect. An object has one tag, so at most one branch runs per entry. Any other tag, on
	/// either side, does nothing.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Hit" && gameObject.tag == "Status7")
		{
			// Stop then Play makes the clip start over from its beginning at the new pitch, so
			// each entry is heard even if the clip was already playing.
			radares.Stop();
			// Pitch follows 2.0 minus 0.2 times N. Here N is 7, so 2.0 minus 1.4 gives 0.6;
			// Status5 gives 1.0, the clip's normal speed.
			radares.pitch = 0.6F;
			radares.Play();
			// RadarStatus is a float, but only whole values 0 to 7 are written here, so the exact
			// comparisons in Lvl04RevealBtn match them.
			rs.GetComponent<Lvl04ScopeTrig>().RadarStatus = 7;
			// Clearing the subtitle removes any earlier verdict, such as Not enough, left by the
			// Reveal button.
			GameObject.Find ("Subtitulos2").GetComponent<Text>().text = "";
			// GameObject.Find only returns active objects. If any Point object or Subtitulos2 is
			// inactive or renamed, the lookup yields null and the branch throws before finishing.
			GameObject.Find ("Point07").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point06").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point05").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point04").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point03").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point02").GetComponent<MeshRenderer>().enabled = false;
			// All eight markers are set each time, seven off and one on, so whichever marker an
			// earlier hit showed is hidden.
			GameObject.Find ("Point01").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("Point08").GetComponent<MeshRenderer>().enabled = false;
		}

		if(other.gameObject.tag == "Hit" && gameObject.tag == "Status6")
		{
			radares.Stop();
			radares.pitch = 0.8F;
			radares.Play();
			rs.GetComponent<Lvl04ScopeTrig>().RadarStatus = 6;
			GameObject.Find ("Subtitulos2").GetComponent<Text>().text = "";
			GameObject.Find ("Point07").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point06").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point05").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point04").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point03").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point02").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("Point01").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point08").GetComponent<MeshRenderer>().enabled = false;
		
		}

		if(other.gameObject.tag == "Hit" && gameObject.tag == "Status5")
		{
			radares.Stop();
			radares.pitch = 1F;
			radares.Play();
			rs.GetComponent<Lvl04ScopeTrig>().RadarStatus = 5;
			GameObject.Find ("Subtitulos2").GetComponent<Text>().text = "";
			GameObject.Find ("Point07").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point06").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point05").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point04").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point03").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("Point02").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point01").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point08").GetComponent<MeshRenderer>().enabled = false;
		}

		if(other.gameObject.tag == "Hit" && gameObject.tag == "Status4")
		{
			radares.Stop();
			radares.pitch = 1.2F;
			radares.Play();
			rs.GetComponent<Lvl04ScopeTrig>().RadarStatus = 4;
			GameObject.Find ("Subtitulos2").GetComponent<Text>().text = "";
			GameObject.Find ("Point07").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point06").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point05").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point04").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("Point03").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point02").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point01").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point08").GetComponent<MeshRenderer>().enabled = false;
		}

		if(other.gameObject.tag == "Hit" && gameObject.tag == "Status3")
		{
			radares.Stop();
			radares.pitch = 1.4F;
			radares.Play();
			rs.GetComponent<Lvl04ScopeTrig>().RadarStatus = 3;
			GameObject.Find ("Subtitulos2").GetComponent<Text>().text = "";
			GameObject.Find ("Point07").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point06").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point05").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("Point04").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point03").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point02").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point01").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point08").GetComponent<MeshRenderer>().enabled = false;
		}

		if(other.gameObject.tag == "Hit" && gameObject.tag == "Status2")
		{
			radares.Stop();
			radares.pitch = 1.6F;
			radares.Play();
			rs.GetComponent<Lvl04ScopeTrig>().RadarStatus = 2;
			GameObject.Find ("Subtitulos2").GetComponent<Text>().text = "";
			GameObject.Find ("Point07").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point06").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("Point05").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point04").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point03").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point02").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point01").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point08").GetComponent<MeshRenderer>().enabled = false;

		}

		// Status1 gives pitch 1.8, level 1 and shows Point07; Lvl04RevealBtn answers this level
		// with Let's try again.
		if(other.gameObject.tag == "Hit" && gameObject.tag == "Status1")
		{
			radares.Stop();
			radares.pitch = 1.8F;
			radares.Play();
			rs.GetComponent<Lvl04ScopeTrig>().RadarStatus = 1;
			GameObject.Find ("Subtitulos2").GetComponent<Text>().text = "";
			GameObject.Find ("Point07").GetComponent<MeshRenderer>().enabled = true;
			GameObject.Find ("Point06").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point05").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point04").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point03").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point02").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point01").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point08").GetComponent<MeshRenderer>().enabled = false;
		}

		// Status0 is the target level, with the highest pitch of 2.0. RadarStatus 0 is the only
		// value for which Lvl04RevealBtn completes the puzzle.
		if(other.gameObject.tag == "Hit" && gameObject.tag == "Status0")
		{
			radares.Stop();
			radares.pitch = 2F;
			radares.Play();
			rs.GetComponent<Lvl04ScopeTrig>().RadarStatus = 0;
			GameObject.Find ("Subtitulos2").GetComponent<Text>().text = "";
			GameObject.Find ("Point07").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point06").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point05").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point04").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point03").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point02").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point01").GetComponent<MeshRenderer>().enabled = false;
			GameObject.Find ("Point08").GetComponent<MeshRenderer>().enabled = true;
		}
	}



}

/*
 * Once at Start, reveals leek markers on the level-select screen from the saved achievement flags
 * "ach3" to "ach15". A flag counts only when it equals exactly 1. Some markers need one flag and
 * others need a pair, and a renderer is only ever switched on here, never off.
 */
using UnityEngine;

public class LevelSelectAchi : MonoBehaviour
{
	
	float ach3;
	float ach4;
	float ach5;
	float ach6;
	float ach7;
	float ach8;
	float ach9;
	float ach10;
	float ach11;
	float ach12;
	float ach13;
	float ach14;
	float ach15;
	
	/// <summary>
	/// Inspector-assigned markers; each is dereferenced only when its condition holds, so an
	/// unassigned field fails only in that case.
	/// </summary>
	public GameObject leek01;
	public GameObject leek02;
	public GameObject leek03;
	public GameObject leek04;
	public GameObject leek05;
	public GameObject leek06;
	public GameObject leek07;
	public GameObject leek08;
	public GameObject leek09;
	public GameObject leek10;

	// Use this for initialization
	void Start () 
	{
		ach3 = Load.LoadFloat("ach3");
		ach4 = Load.LoadFloat("ach4");
		ach5 = Load.LoadFloat("ach5");
		ach6 = Load.LoadFloat("ach6");
		ach7 = Load.LoadFloat("ach7");
		ach8 = Load.LoadFloat("ach8");
		ach9 = Load.LoadFloat("ach9");
		ach10 = Load.LoadFloat("ach10");
		ach11 = Load.LoadFloat("ach11");
		ach12 = Load.LoadFloat("ach12");
		ach13 = Load.LoadFloat("ach13");
		ach14 = Load.LoadFloat("ach14");
		ach15 = Load.LoadFloat("ach15");
		
		// Both flags must be 1: ach3 = 1 with ach4 = 0 leaves leek01 hidden.
		if(ach3 == 1 && ach4 == 1)
		{
			leek01.GetComponent<MeshRenderer>().enabled = true;
		}
		
		if(ach5 == 1)
		{
			leek02.GetComponent<MeshRenderer>().enabled = true;
		}
		
		if(ach6 == 1 && ach7 == 1)

		{
			leek03.GetComponent<MeshRenderer>().enabled = true;
		}
		
		if(ach8 == 1)
		{
			leek04.GetComponent<MeshRenderer>().enabled = true;
		}
		
		if(ach9 == 1 && ach10 ==1)
		{
			leek05.GetComponent<MeshRenderer>().enabled = true;
		}
		
		if(ach11 == 1)
		{
			leek06.GetComponent<MeshRenderer>().enabled = true;
		}
		
		if(ach12 == 1)
		{
			leek07.GetComponent<MeshRenderer>().enabled = true;
		}
		
		if(ach13 == 1)
		{
			leek08.GetComponent<MeshRenderer>().enabled = true;
		}
		
		if(ach14 == 1 && ach15 == 1)
		{
			leek10.GetComponent<MeshRenderer>().enabled = true;
		}
	}
		
}

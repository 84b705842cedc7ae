/*
 * Only holds fields: nine materials, a float count, eight float slots and a string starting empty,
 * with no logic of its own.
 */
using UnityEngine;

public class Lvl06PuzzleImgVar : MonoBehaviour {
	public Material Par0Tex;
	public Material Par1Tex;
	public Material Par2Tex;
	public Material Par3Tex;
	public Material Par4Tex;
	public Material Par5Tex;
	public Material Par6Tex;
	public Material Par7Tex;
	public Material Par8Tex;
	public float count;
	public float tvar01;
	public float tvar02;
	public float tvar03;
	public float tvar04;
	public float tvar05;
	public float tvar06;
	public float tvar07;
	public float tvar08;
	public string cad = string.Empty;
}

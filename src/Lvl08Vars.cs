using UnityEngine;

/// <summary>
/// The jug puzzle's state on "vars": the litres in the big (5 L) and the small (3 L) jug.
/// </summary>
public class Lvl08Vars : MonoBehaviour
{
	public float varb;
	public float vars;
	// Set when the puzzle is solved, so the win runs once.
	public bool swgo;
}

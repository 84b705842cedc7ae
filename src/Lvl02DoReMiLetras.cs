/*
 * Holds a public string, empty by default, on the object it is attached to.
 */
using UnityEngine;

public class Lvl02DoReMiLetras : MonoBehaviour {
	public string doremi = "";
}

using UnityEngine;

/// <summary>
/// Turns the level 1 block bloque5 the other way while enabled; Load40mp stops it.
/// </summary>
public class rotabloque02 : MonoBehaviour
{
	void Update () {
		transform.Rotate(new Vector3(0, -15, 0) * Time.deltaTime);
	}
}

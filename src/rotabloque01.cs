using UnityEngine;

/// <summary>
/// Turns one of the level 1 blocks (bloque6, bloque7) while enabled; Load40mp stops it.
/// </summary>
public class rotabloque01 : MonoBehaviour
{
	void Update () {
		transform.Rotate(new Vector3(0, 15, 0) * Time.deltaTime);
	}
}

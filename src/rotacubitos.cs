using UnityEngine;

/// <summary>
/// Turns one of the level 1 cubes (Cubito01-05) while enabled; Load40mp stops it.
/// </summary>
public class rotacubitos : MonoBehaviour
{
	void Update () {
		transform.Rotate(new Vector3(0, 45, 0) * Time.deltaTime);
	}
}

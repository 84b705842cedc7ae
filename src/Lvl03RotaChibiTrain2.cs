using UnityEngine;

/// <summary>
/// Turns Chibi while the level 3 train rides; Lvl03MueveTren stops it on arrival.
/// </summary>
public class Lvl03RotaChibiTrain2 : MonoBehaviour
{
	void Update () {
		transform.Rotate(new Vector3(0, 30, 0) * Time.deltaTime);
	}
}

using UnityEngine;

/// <summary>
/// Turns the power juice pickup while enabled; Lvl06SGetPower stops it when the juice is taken.
/// </summary>
public class rotajuice : MonoBehaviour
{
	void Update () {
		transform.Rotate(new Vector3(0, 45, 0) * Time.deltaTime);
	}
}

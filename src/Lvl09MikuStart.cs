using UnityEngine;

/// <summary>
/// Level 9's start on "MikuCaeNo": the TRex flag that UIControl's size buttons read.
/// </summary>
public class Lvl09MikuStart : MonoBehaviour
{
	public bool trexdied;
}

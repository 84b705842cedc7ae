using UnityEngine;

/// <summary>
/// Level 9's start on "MikuCaeNo". Only the TRex flag that UIControl's size buttons read is here.
/// </summary>
public class Lvl09MikuStart : MonoBehaviour
{
	public bool trexdied;
}

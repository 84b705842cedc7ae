// Stand-in for the DynamicBone asset (hair and cloth physics): a script that is on or off.
using UnityEngine;

public class DynamicBone : MonoBehaviour { }

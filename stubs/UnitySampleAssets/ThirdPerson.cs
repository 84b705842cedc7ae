// Stand-in for Unity's old sample assets (UnitySampleAssets.Characters.ThirdPerson): the third-person
// character controller. The character holds the settings that the scripts set; while enabled, the
// user control walks its object by the "Horizontal" and "Vertical" axes.
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

namespace UnitySampleAssets.Characters.ThirdPerson
{
	public class ThirdPersonCharacter : MonoBehaviour
	{
		public float animSpeedMultiplier = 1f;
		public float lookWeight = 1f;
		public float airControl = 2f;
		public float airSpeed = 6f;
		public float gravityMultiplier = 2f;
	}

	public class ThirdPersonUserControl : MonoBehaviour
	{
		const float walkSpeed = 2f;

		void Update()
		{
			float h = CrossPlatformInputManager.GetAxis("Horizontal"), v = CrossPlatformInputManager.GetAxis("Vertical");
			transform.position = transform.position + new Vector3(h, 0, v) * (walkSpeed * Time.deltaTime);
		}
	}
}

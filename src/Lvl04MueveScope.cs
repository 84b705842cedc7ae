/*
 * Moves this object on the ground plane each physics step from the input axes. Vertical moves it
 * along negative x, Horizontal along positive z, up to 0.08 units per step at full input; y never
 * changes.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

public class Lvl04MueveScope : MonoBehaviour {
	private float posz;
		private float posx;

	void FixedUpdate()
	{
	if((CrossPlatformInputManager.GetAxis("Horizontal")!=0)||(CrossPlatformInputManager.GetAxis("Vertical")!=0))
				{
				posx = CrossPlatformInputManager.GetAxis("Vertical")*-0.08f;
				posz = CrossPlatformInputManager.GetAxis("Horizontal")*0.08f;

				transform.position = new Vector3(transform.position.x +posx, transform.position.y , transform.position.z +posz);
				}
	}
}

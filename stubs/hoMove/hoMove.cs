// Stand-in for hoMove, the waypoint mover built on HOTween: a small working replacement. Once
// started it moves its object from the first waypoint along the others at `speed` units a second.
// On reaching a waypoint it calls the method named for it (`messages`, by index; empty for none) on
// its object's scripts, private ones too. The tests fill `waypoints` and `messages` as the inspector
// would.
using System.Reflection;
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public Vector3[] waypoints = new Vector3[0];
	public string[] messages = new string[0];
	public float speed = 5f;

	int next;
	bool moving;
	bool paused;

	public void StartMove()
	{
		if (waypoints.Length == 0) return;
		transform.position = waypoints[0];
		next = 0;
		moving = true;
		paused = false;
		Arrive();
	}

	public void Stop() { moving = false; }
	public void Pause() { paused = true; }
	public void Resume() { paused = false; }

	public void Reset()
	{
		moving = false;
		next = 0;
		if (waypoints.Length > 0) transform.position = waypoints[0];
	}

	void Update()
	{
		if (!moving || paused) return;
		Vector3 to = waypoints[next] - transform.position;
		float step = speed * Time.deltaTime;
		if (to.magnitude > step)
		{
			transform.position = transform.position + to.normalized * step;
			return;
		}
		transform.position = waypoints[next];
		Arrive();
	}

	void Arrive()
	{
		int at = next++;
		if (next >= waypoints.Length) moving = false;
		if (at >= messages.Length || string.IsNullOrEmpty(messages[at])) return;
		foreach (Component c in gameObject.components.ToArray())
		{
			if (!(c is MonoBehaviour script)) continue;
			MethodInfo m = script.GetType().GetMethod(messages[at], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[0], null);
			if (m != null) m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}

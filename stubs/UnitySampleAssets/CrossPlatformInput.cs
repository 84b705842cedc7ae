// Stand-in for Unity's old sample assets (UnitySampleAssets.CrossPlatformInput): virtual buttons and
// axes by name. The touch buttons (ButtonHandler) set them; the scripts read them. The tests press
// through the same calls.
using System.Collections.Generic;
using UnityEngine;

namespace UnitySampleAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static readonly Dictionary<string, int> downFrame = new Dictionary<string, int>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		// A button is down on the frame after its press only.
		public static void SetButtonDown(string name) { downFrame[name] = Player.frameCount + 1; }
		// Nothing reads a held button, so a release has nothing to clear.
		public static void SetButtonUp(string name) { }
		public static bool GetButtonDown(string name) { return downFrame.TryGetValue(name, out int f) && f == Player.frameCount; }

		public static void SetAxisPositive(string name) { axes[name] = 1f; }
		public static void SetAxisNegative(string name) { axes[name] = -1f; }
		public static void SetAxisZero(string name) { axes[name] = 0f; }
		public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0f; }
	}
}

// Imported by Lvl02MikuWaves; nothing of it is used.
namespace UnitySampleAssets.CrossPlatformInput.PlatformSpecific
{
	internal static class Placeholder { }
}

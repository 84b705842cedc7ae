// Stand-in for the glow image effect on the main camera (UnitySampleAssets.ImageEffects.GlowEffect):
// it holds the tint that the maze's triggers set, so a run can read it.
using UnityEngine;

namespace UnitySampleAssets.ImageEffects
{
	public class GlowEffect : MonoBehaviour
	{
		public Color glowTint = new Color(1, 1, 1);
	}
}

// Stand-in for the Control Freak 2 touch input asset: its axes are the engine stand-in's axes,
// which the host sets.
using UnityEngine;

namespace ControlFreak2
{
	public static class CF2Input
	{
		public static float GetAxis (string axisName) {
			return Input.GetAxis (axisName);
		}
	}
}

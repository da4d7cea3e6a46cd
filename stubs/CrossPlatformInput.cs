// Stand-in for the touch joystick: each axis keeps the value last set on it.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput {
	public static class CrossPlatformInputManager {
		static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0; }

		public static void SetAxis(string name, float value) { axes[name] = value; }
	}
}

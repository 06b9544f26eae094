// Stand-in for the Unity engine's UnityScript runtime: the namespaces the converted scripts use.
namespace Boo.Lang {
	internal class Nothing {
	}
}

namespace UnityScript.Lang {
	public static class UnityBuiltins {
		public static float parseFloat(int value) {
			return value;
		}
	}
}

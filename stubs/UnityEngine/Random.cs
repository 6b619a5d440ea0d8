// Stand-in for the Unity engine (UnityEngine): the Random number source (one shared System.Random).
namespace UnityEngine {
	public class Random {
		static System.Random rng = new System.Random();

		internal static void Seed(int seed) { rng = new System.Random(seed); }

		public static float Range(float min, float max) {
			return min + (max - min) * (float)(rng.Next(0x1000000 + 1) / (double)0x1000000);
		}

		public static int Range(int min, int max) {
			return max <= min ? min : rng.Next(min, max);
		}
	}
}

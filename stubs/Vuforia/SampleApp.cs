// Stand-in for the Vuforia SDK's sample-app classes that SceneViewManager drives: each only keeps
// count of what it was asked to do. Nothing is drawn.
using UnityEngine;

namespace Vuforia
{
	public class AppManager : MonoBehaviour
	{
		public int inits, updates, draws;

		public void InitManager() { inits++; }
		public void UpdateManager() { updates++; }
		public void Draw() { draws++; }
	}

	public static class InputController
	{
		public static int updates;

		public static void UpdateInput() { updates++; }
	}
}

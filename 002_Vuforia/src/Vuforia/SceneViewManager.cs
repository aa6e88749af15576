#if UNITY_WP8 || UNITY_WP_8_1
using System.Net.Http;
#endif

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

namespace Vuforia
{
	public class SceneViewManager : MonoBehaviour
	{
		public AppManager mAppManager = null;
		// Use this for initialization
		void Start ()
		{
			mAppManager.InitManager ();
		}

		// Update is called once per frame
		void Update ()
		{
			InputController.UpdateInput ();

			mAppManager.UpdateManager ();
		}

		void OnGUI ()
		{
			mAppManager.Draw ();
		}
	}
}

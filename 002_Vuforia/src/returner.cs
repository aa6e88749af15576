using UnityEngine;
using UnityEngine.SceneManagement;
using Vuforia;

public class returner : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Replaces the current scene with EscenaUno as soon as this object starts. The scene must
		// be listed in the build.
		SceneManager.LoadScene("EscenaUno");

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]
public class soundSequencer : MonoBehaviour {
	public AudioSource audios;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Plays the clip, then plays it again once one clip length has passed. The AudioSource needs a
	/// clip.
	/// </summary>
	void CorreSonido()
	{
		audios = GetComponent<AudioSource> ();
		audios.Play ();
		StartCoroutine (playSoundThenLoad ());
	}
	
	
	IEnumerator playSoundThenLoad(){
		yield return new WaitForSeconds (audios.clip.length);
		audios.Play ();
	}
}

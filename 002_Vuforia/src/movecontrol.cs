/*
 * Turns this object smoothly to face one of four target objects. Each direction method picks its
 * target, stops all scene audio, and plays the matching clip at the object tagged "listen". Start
 * must run before any direction method, because it sets norte as the first target and looks up
 * that listener.
 */
using UnityEngine;

public class movecontrol : MonoBehaviour {
	public GameObject norte;
	public GameObject sur;
	public GameObject este;
	public GameObject oeste;
	private GameObject actual;
	private GameObject listen;

	private AudioSource[] allAudioSources;
	public AudioClip nortes;
	public AudioClip estes;
	public AudioClip oestes;
	public AudioClip surs;


	// Use this for initialization
	void Start () {
		actual = norte;
		listen = GameObject.FindGameObjectWithTag("listen");
	}
	
	// Update is called once per frame
	void Update () {
		Quaternion target = Quaternion.LookRotation(actual.transform.position - gameObject.transform.position);
		// Slerp with t = deltaTime * 10 eases toward the target. At 60 fps, t is about 0.167, so
		// each frame covers about a sixth of the remaining angle. Slerp clamps t to 1, so below 10
		// fps the object snaps straight to the target.
		gameObject.transform.rotation = Quaternion.Slerp(gameObject.transform.rotation, target, Time.deltaTime * 10.0f);
	}

	public void adelante()
	{
		actual = norte;
		// Audio is stopped before PlayClipAtPoint, whose temporary source would otherwise be
		// stopped along with the rest.
		StopAllAudio ();
		AudioSource.PlayClipAtPoint (nortes, listen.transform.position);
	}
	
	public void atras()
	{
		actual = sur;
		StopAllAudio ();
		AudioSource.PlayClipAtPoint (surs, listen.transform.position);
	}
	
	public void izquierda()
	{
		actual = oeste;
		StopAllAudio ();
		AudioSource.PlayClipAtPoint (oestes, listen.transform.position);
	}
	
	public void derecha()
	{
		actual = este;
		StopAllAudio ();
		AudioSource.PlayClipAtPoint (estes, listen.transform.position);
	}

	void OnTriggerStay(Collider other)
	{
		Debug.Log ("toco");
	}
	
	void OnTriggerExit(Collider other)
	{
		Debug.Log ("chiao");
	}
	
	void StopAllAudio()
	{
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources)
		{
			audioS.Stop();
		}
	}

}

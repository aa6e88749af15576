/*
 * On click, stops all scene audio except sources on objects named exactly "Except". It then
 * triggers wrong on the Alien's alienanimator, if one was found at Start, and plays its clip at
 * the listener.
 */
using UnityEngine;

public class wrongWithNoRotation : MonoBehaviour {

	public AudioClip sound;
	public GameObject Alien;
	private AudioSource[] allAudioSources;
	
	alienanimator animScript;
	
	private GameObject listen;
	
	void Start()
	{
		listen = GameObject.FindGameObjectWithTag ("listen");
		if(Alien!=null)
		{
			animScript= (alienanimator) Alien.GetComponent(typeof(alienanimator));
		}
	}
	
	void OnMouseDown()
	{

		StopAllAudio();
		if(animScript!=null)
		{
			animScript.wrong();
		}
		AudioSource.PlayClipAtPoint(sound,listen.transform.position);
		
	}
	void StopAllAudio()
	{
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources)
		{
			// The name check is exact and case-sensitive, and it uses the GameObject's name.
			if(audioS.name!="Except")
			{
				audioS.Stop();
			}
		}
	}
	
}

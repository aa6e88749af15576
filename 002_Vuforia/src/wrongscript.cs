using UnityEngine;

/// <summary>
/// On click with Alien set, plays the Alien's wrong animation and starts turning it to face this
/// object. It then stops all scene audio and plays its clip at the listener. Start must have run,
/// because it supplies animScript and the listener.
/// </summary>
public class wrongscript : MonoBehaviour {

	public AudioClip sound;
	public GameObject Alien;
	alienanimator animScript;

	private Animator anim;

	private GameObject listen;
	bool rotate;
	Vector3 roto;
	
	private AudioSource[] allAudioSources;
	
	void StopAllAudio()
	{
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources)
		{
			audioS.Stop();
		}
	}

	void Start()
	{
		if (Alien != null) 
		{
			animScript= (alienanimator) Alien.GetComponent(typeof(alienanimator));
		}
		listen = GameObject.FindGameObjectWithTag ("listen");

	}

	void Update()
	{
		if (rotate && Alien!=null) {
			// LookRotation of the vector from Alien to this object points the Alien's forward axis
			// at this object. Slerp eases about a sixth of the way per frame at 60 fps.
			Quaternion target = Quaternion.LookRotation(gameObject.transform.position - Alien.transform.position);
			Alien.transform.rotation= Quaternion.Slerp(Alien.transform.rotation,target,Time.deltaTime*10.0f);
			// Unity's Quaternion equality allows a small tolerance, so the easing Slerp does reach
			// a match and rotate clears.
			if(Alien.transform.rotation==target)
			{
				rotate=false;
			}
		}
	}
	
	void OnMouseDown()
	{
		if (Alien != null) {
			animScript.wrong();
			rotate=true;
		}

		StopAllAudio ();
		AudioSource.PlayClipAtPoint (sound, listen.transform.position);
		
	}
	
}

/*
 * Pauses its audio source while the object is disabled. On re-enable it resumes that audio if it
 * was playing in the last frame, and otherwise restarts it from the beginning.
 */
using UnityEngine;
using System.Collections;

public class SoundOnActive : MonoBehaviour 
{
	public AudioSource audioS;
	bool flag=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(audioS.isPlaying)
		{
			flag=true;
		}
		else
		{
			flag=false;
		}
	}
	void OnEnable()
	{

		// Update does not run while the object is disabled, so flag still holds the isPlaying
		// value from the last frame before OnDisable.
		if(!flag)
		{
			audioS.Play ();
			StartCoroutine(Waiter());
		}
		else
		{
			audioS.UnPause();
		}
		
	}
	
	void OnDisable()
	{
		audioS.Pause();
	}
	
	IEnumerator Waiter()
	{
		yield return new WaitForSeconds(10);
		flag=false;
	}

}

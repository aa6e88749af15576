using UnityEngine;

namespace Vuforia
{
// Attach this script to a parent gameobject  of an ImageTarget or trackable target. This 
// script will handle activating the trackable target upon detection as well as handling 
// the instantiation of the model.
public class Aparecer : MonoBehaviour, ITrackableEventHandler {
	
	public int numeroLista=2;

	private TrackableBehaviour mTrackableBehaviour;
	/// <summary>
	/// Stops sounds on loss so they do not keep playing or retrigger.
	/// </summary>
	private AudioSource[] allAudioSources;      //used to turn off loop sound so it isn't retriggered
	private GameObject panel;
	public AudioClip sound;
	
	public bool flag=true;
	
	public GameObject objeto;
	
	void Start () {	
		panel=GameObject.FindGameObjectWithTag("panel");
		
		mTrackableBehaviour = GetComponent<TrackableBehaviour>();
		if (mTrackableBehaviour) {
			mTrackableBehaviour.RegisterTrackableEventHandler(this);
		}
	}
	
	public void OnTrackableStateChanged(
		TrackableBehaviour.Status previousStatus,
		TrackableBehaviour.Status newStatus)
	{
		// Only these three statuses count as found. Any other status hides the target.
		if (newStatus == TrackableBehaviour.Status.DETECTED ||
			newStatus == TrackableBehaviour.Status.TRACKED ||
			newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
		{
			OnTrackingFound();
		}
		else
		{			
			OnTrackingLost();
		}
	}
	
	private void OnTrackingFound()
	{
		
		// Passing true also includes inactive children, so their components are switched too.
		Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
		Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
		
		// Enable rendering:
		foreach (Renderer component in rendererComponents) {
			component.enabled = true;
		}
		
		// Enable colliders:
		foreach (Collider component in colliderComponents) {
			component.enabled = true;
		}
		
		// After flagOff, objeto is no longer reactivated on later detections. Nothing here ever
		// deactivates it.
		if(flag)
		{ 
			objeto.SetActive(true);
		}
		// The panel gets 7 when the target is found and 11 when it is lost.
		panel.SendMessage("setNumeroActual",7);
		
		// Looked up on every detection. The clip plays at this object's position.
		GameObject listen=GameObject.FindGameObjectWithTag("listen");
		Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
		
		
		if (sound != null) { 
			
			AudioSource.PlayClipAtPoint(sound,listen.transform.position);
		}
	}

	private void OnTrackingLost() {
		Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
		Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);

		// Disable rendering:
		foreach (Renderer component in rendererComponents) {
			component.enabled = false;
		}
		
		// Disable colliders:
		foreach (Collider component in colliderComponents) {
			component.enabled = false;
		}
		
		panel.SendMessage("setNumeroActual",11);

		Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
		
		// Stops every AudioSource in the scene, not only this target's.
		StopAllAudio();
	}
	
	private void StopAllAudio()         //Added so that sound is not retriggered
	{
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];      //Get array of all audio sources
		foreach (AudioSource audioS in allAudioSources)                             //Turn off all
		{
			audioS.Stop();
		}
	}
	public void flagOff()
	{
		flag=false;
	}
}
}

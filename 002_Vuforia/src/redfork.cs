using UnityEngine;

/// <summary>
/// On click, it shows entry numeroLista on the eltiquetas component of the object tagged "panel"
/// and plays an optional Animation. It then stops all scene audio and plays its own clip at the
/// listener.
/// </summary>
public class redfork : MonoBehaviour {
	public AudioClip sound;
	public int numeroLista;
	alienanimator animScript;
	public GameObject animacion; 
	private AudioSource[] allAudioSources;

	void OnMouseDown()
	{
		GameObject rewardpanel = GameObject.FindGameObjectWithTag ("panel");
		eltiquetas reward = (eltiquetas)rewardpanel.GetComponent (typeof(eltiquetas));
		reward.show(numeroLista);

		if(animacion!=null)	
		{
			animacion.GetComponent<Animation>().Play();
		}

		// Audio is stopped before the clip starts, because PlayClipAtPoint creates a new source
		// that a later stop would also silence.
		StopAllAudio();
		GameObject listener = GameObject.FindGameObjectWithTag("listen");
		if(sound!=null){
			AudioSource.PlayClipAtPoint(sound,listener.transform.position);
		}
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

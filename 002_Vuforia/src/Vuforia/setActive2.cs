/*
 * Reacts to Vuforia tracking changes on this target. When the target is found, it shows the child
 * renderers and colliders, the optional objects and animations, and the object for the current
 * part (1 to 3). It also shows panel123 and sends it the page number. When the target is lost, it
 * hides all of these and stops every audio source and coroutine. changeCurrent switches between
 * parts and keeps the panel informed. In part 1, the target's own AudioSource plays, and when its
 * clip ends the target advances to part 2.
 */
using UnityEngine;
using System.Collections;


namespace Vuforia
{
	public class setActive2 : MonoBehaviour, ITrackableEventHandler
	{
		private TrackableBehaviour mTrackableBehaviour;
		/// <summary>
		/// partactual survives tracking loss, so finding the target again restores the last part
		/// shown.
		/// </summary>
		private int partactual = 1;
		public int thisPage;
		public GameObject panel123;
		public GameObject primera;
		public GameObject segunda;
		public GameObject tercera;
		private AudioSource[] allAudioSources;
		public GameObject uno;
		public GameObject soloOn;
		public Animation anim1;
		public Animation anim2;

		private AudioSource audios;

		void Start()
		{
			mTrackableBehaviour = GetComponent<TrackableBehaviour>();
			if (mTrackableBehaviour)
			{
				mTrackableBehaviour.RegisterTrackableEventHandler(this);
			}
		}

		void Awake()
		{
			// Awake runs before Start, and GameObject.Find only returns active objects. panel123
			// must therefore be active at load, or the later SetActive and SendMessage calls hit a
			// null reference.
			panel123 = GameObject.Find ("panel123");
		}

		public void OnTrackableStateChanged(
			TrackableBehaviour.Status previousStatus,
			TrackableBehaviour.Status newStatus)
		{
			// Every other status, such as NOT_FOUND, is treated as loss.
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


		/// <summary>
		/// Replays the whole found sequence for the current part, starting from a hidden state.
		/// </summary>
		void restart()
		{
			OnTrackingLost ();
			OnTrackingFound ();
		}

		private void OnTrackingFound()
		{
			Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
			Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);

			// Enable rendering:
			foreach (Renderer component in rendererComponents)
			{
				component.enabled = true;
			}

			// Enable colliders:
			foreach (Collider component in colliderComponents)
			{
				component.enabled = true;
			}


			if(uno!=null)
			{
				uno.SetActive(true);
			}

			if(soloOn)
			{
				soloOn.SetActive(true);
			}

			if(anim1!=null)
			{
				anim1.Play();
			}
			
			if(anim2!=null)
			{
				anim2.Play();
			}

			if (primera != null && partactual == 1) 
			{
				primera.SetActive(true);

			}
			else if (segunda != null && partactual == 2) 
			{
				segunda.SetActive(true);
				
			}
			else if (tercera != null && partactual == 3) 
			{
				tercera.SetActive(true);
				
			}

			panel123.SetActive(true);

			panel123.SendMessage ("setPageActiveGO", thisPage);


			// changeCurrent stops all audio and coroutines, so the part-1 sound has to be started
			// after this call, not before it.
			changeCurrent (partactual);

			Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");

			// Example: found with partactual 1, the clip plays, and after clip.length seconds
			// changeCurrent(2) switches to segunda. Parts 2 and 3 get no sound here.
			if(partactual==1)
			{
				CorreEsperaSonido();
			}
		}


		private void OnTrackingLost()
		{
			Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
			Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);

			// Disable rendering:
			foreach (Renderer component in rendererComponents)
			{
				component.enabled = false;
			}

			// Disable colliders:
			foreach (Collider component in colliderComponents)
			{
				component.enabled = false;
			}

			if(uno!=null)
			{
				uno.SetActive(false);
			}

			if (primera != null) 
			{
				primera.SetActive(false);
				
			}
			if (segunda != null) 
			{
				segunda.SetActive(false);
				
			}
			if (tercera != null) 
			{
				tercera.SetActive(false);
				
			}

			if(anim1!=null)
			{
				anim1.Stop();
			}
			
			if(anim2!=null)
			{
				anim2.Stop();
			}

			if(audios!=null)
			{
				audios.Stop();
			}


			// Cancels a pending playSoundThenLoad so the part cannot advance while the target is
			// lost.
			StopAllCoroutines();

			panel123.SetActive (false);
			StopAllAudio ();
			Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
		}

		void CorreEsperaSonido()
		{

			audios = GetComponent<AudioSource> ();
			// Without an AudioSource on this object, part 1 never advances on its own.
			if (audios != null) {
				StartCoroutine (playSoundThenLoad ());
			}
		}
		IEnumerator playSoundThenLoad(){
			Debug.Log ("ENTRAAAA!");
			audios.Play ();
			// Waits in scaled time for the full clip length; this needs a clip assigned to the
			// source.
			yield return new WaitForSeconds (audios.clip.length);
			Debug.Log ("SALEEE000!");
			changeCurrent (2);
			Debug.Log ("SALEEE!");
		}

		void StopAllAudio()
		{
			// FindObjectsOfType only returns active objects, and this stops every source it finds
			// in the scene, not just this target's.
			allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
			foreach (AudioSource audioS in allAudioSources)
			{
				audioS.Stop();
			}
		}

		public void setActivo(int num)
		{
			panel123.SendMessage ("activar",num);
		}
		
		public void changeCurrent(int num)
		{
			StopAllAudio ();
			// Any call to changeCurrent cancels a pending automatic advance from part 1.
			StopAllCoroutines ();
			panel123.SendMessage ("selecionadoSafe", num);


			partactual = num;



			if (primera != null) 
			{
				primera.SetActive(false);

			}
			if (segunda != null) 
			{
				segunda.SetActive(false);
				
			}
			if (tercera != null) 
			{
				tercera.SetActive(false);
				
			}
			
			// A num other than 1, 2 or 3 still becomes partactual but leaves all three parts
			// hidden.
			if(num==1)
			{
				primera.SetActive(true);
			}
			else if(num==2)
			{
				segunda.SetActive(true);
			}
			else if(num==3)
			{
				tercera.SetActive(true);

			}
			
		}

		public int getActual()
		{
			return partactual;
		}

		/// <summary>
		/// Changes only the stored part; nothing shows until the next OnTrackingFound or
		/// changeCurrent.
		/// </summary>
		public void setActual(int num)
		{
			partactual = num;
		}
	}
}

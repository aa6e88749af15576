using UnityEngine;
using Vuforia;

namespace Vuforia
{
    /// <summary>
    /// Tracking handler for page 3: shows the children, sets the panel's current number to 3 and
    /// plays a sound; on loss it sets 11 and stops all audio.
    /// </summary>
    public class grajaTarget : MonoBehaviour, ITrackableEventHandler {
        #region PRIVATE_MEMBER_VARIABLES

        private TrackableBehaviour mTrackableBehaviour;
        private AudioSource[] allAudioSources;
        public AudioClip sound;
        private GameObject panel;

        #endregion // PRIVATE_MEMBER_VARIABLES

        #region UNTIY_MONOBEHAVIOUR_METHODS

        void Start()
        {
            // The panel is looked up only once, in Start.
            panel = GameObject.FindGameObjectWithTag("panel");
            mTrackableBehaviour = GetComponent<TrackableBehaviour>();
            if (mTrackableBehaviour)
            {
                mTrackableBehaviour.RegisterTrackableEventHandler(this);
            }
        }

        #endregion // UNTIY_MONOBEHAVIOUR_METHODS

        #region PUBLIC_METHODS

        /// <summary>
        ///     Implementation of the ITrackableEventHandler function called when the
        ///     tracking state changes.
        /// </summary> 
        public void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus)
        {
            // DETECTED, TRACKED and EXTENDED_TRACKED count as visible; every other status hides
            // the target.
            if (newStatus == TrackableBehaviour.Status.DETECTED ||
                newStatus == TrackableBehaviour.Status.TRACKED ||
                newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
            {
                OnTrackingFound();
            }
            else
            {
                // For combo of previousStatus=TRACKED and newStatus=UNTRACKED
                // it is the first time that the trackable is NOT being tracked
                // => call OnTrackingLost() to hide the augmentations

                // For combo of previousStatus=UNDEFINED and newStatus=UNTRACKED
                // and for combo of previousStatus=UNKOWN and newStatus=UNTRACKED
                // it is the first time that the trackable is NOT being tracked
                // => call OnTrackingLost() to also force-hide the augmentations at
                //  startup => can be suppressed when using hide-excess-areas
                
                OnTrackingLost();
            }
        }

        #endregion // PUBLIC_METHODS

        #region PRIVATE_METHODS

        private void OnTrackingFound()
        {
            // Passing true includes inactive children, so objects switched on later are covered
            // too.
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

            Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
            // The panel's great banner then follows slot 3.
            panel.SendMessage("setNumeroActual", 3);
            
            GameObject listen =  GameObject.FindGameObjectWithTag("listen");
            // sound is optional; a null clip is skipped.
            if(sound!=null)
            AudioSource.PlayClipAtPoint(sound, listen.transform.position);
            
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

            Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
            // 11 is above the sticker numbers 1–10, so the panel checks a slot outside them while
            // no page is in view.
            panel.SendMessage("setNumeroActual", 11);
            // This also stops clips started by PlayClipAtPoint, because they play on temporary
            // AudioSource objects.
            StopAllAudio();

        }


        void StopAllAudio()
        {
            allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
             foreach(AudioSource audioS in allAudioSources) {
             audioS.Stop();
           }
        }
        #endregion // PRIVATE_METHODS
    }
}

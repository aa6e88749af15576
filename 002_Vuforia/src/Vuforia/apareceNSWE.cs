/*
 * Shows or hides an image target's children as Vuforia reports tracking changes. Start finds the
 * objects tagged "panel" and "listen" and registers this handler with the TrackableBehaviour on
 * the same object; without that component no callbacks arrive. A detected, tracked or
 * extended-tracked status enables every child renderer and collider, activates GUI, sends
 * numeroLista to the panel and plays the clip at the listener. Any other status disables them,
 * hides GUI, sends 11 and stops every active AudioSource.
 */
using UnityEngine;
using UnityEngine.Serialization; // Needed when using the 'FormerlySerializedAs' attribute for renaming serialized variables

namespace Vuforia
{
    /// <summary>
    /// A custom handler that implements the ITrackableEventHandler interface.
    /// </summary>
    public class apareceNSWE : MonoBehaviour,
                                    ITrackableEventHandler
    {
        #region PUBLIC_MEMBER_VARIABLES

        /// <summary>
        /// Must be assigned in the Inspector, since both tracking paths call SetActive on it.
        /// </summary>
        public GameObject GUI;
        #endregion // PUBLIC_MEMBER_VARIABLES



        #region PRIVATE_MEMBER_VARIABLES
        private TrackableBehaviour mTrackableBehaviour;
        private AudioSource[] allAudioSources;
        public AudioClip sound; // drag the sound file
                                                        // to attach here
        private GameObject panel;
        private GameObject listen;
        /// <summary>
        /// Passed to the panel's setNumeroActual when tracking is found; loss sends 11 instead.
        /// </summary>
        public int numeroLista=2;
        #endregion // PRIVATE_MEMBER_VARIABLES

        #region UNTIY_MONOBEHAVIOUR_METHODS

        void Start()
        {
            // These lookups run only here, so the tagged objects must already be active in the
            // scene at Start.
            panel = GameObject.FindGameObjectWithTag("panel");
            
            listen = GameObject.FindGameObjectWithTag("listen");
            mTrackableBehaviour = GetComponent<TrackableBehaviour>();
            if (mTrackableBehaviour)
            {
                mTrackableBehaviour.RegisterTrackableEventHandler(this);
            }
        }

        #endregion // UNTIY_MONOBEHAVIOUR_METHODS

        #region PUBLIC_METHODS

        /// <summary>
        /// Implementation of the ITrackableEventHandler function called when the
        /// tracking state changes.
        /// </summary>
        public void OnTrackableStateChanged(
                                        TrackableBehaviour.Status previousStatus,
                                        TrackableBehaviour.Status newStatus)
        {
            // Every other status is handled as lost.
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

        #endregion // PUBLIC_METHODS



        #region PRIVATE_METHODS

        private void OnTrackingFound()
        {
            // The true argument includes components on inactive children, so those are switched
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
            GUI.SetActive(true);

            Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");

            Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
            // SendMessage reaches setNumeroActual on any script of the panel; with no receiver
            // Unity logs an error.
            panel.SendMessage("setNumeroActual",numeroLista);
            if (sound != null)
            {
                // The clip plays on a temporary source at the listen object's position, so
                // StopAllAudio on loss can still stop it.
                AudioSource.PlayClipAtPoint(sound, listen.transform.position);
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
            GUI.SetActive(false);

            Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");

            Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
            panel.SendMessage("setNumeroActual", 11);
            StopAllAudio();

        }


        private void StopAllAudio()
        {
            // Stops every active AudioSource in the scene, not only those under this target.
            allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
            foreach (AudioSource audioS in allAudioSources)
            {
                audioS.Stop();
            }
        }
        #endregion // PRIVATE_METHODS
    }
}

using UnityEngine;
using Vuforia;

namespace Vuforia
{
    /// <summary>
    /// Turns this target's children on while its image is in view and reports found and lost under
    /// numero to todasPuntas.
    /// </summary>
    public class countMSGR : MonoBehaviour, ITrackableEventHandler {
        #region PRIVATE_MEMBER_VARIABLES

        private TrackableBehaviour mTrackableBehaviour;

        public int numero;
        #endregion // PRIVATE_MEMBER_VARIABLES

        #region UNTIY_MONOBEHAVIOUR_METHODS

        void Start()
        {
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
            // DETECTED, TRACKED and EXTENDED_TRACKED all count as visible; every other status
            // hides the target.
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
            // Passing true includes inactive children, so objects switched on later still get
            // their renderers and colliders set.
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

            // numero identifies this target in the changeTrue and changeFalse calls.
            todasPuntas.changeTrue(numero);
            Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
            
            
        }


        /// <summary>
        /// Colliders are turned off as well as renderers, so objects on a lost target can't be
        /// tapped or triggered.
        /// </summary>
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

            // Uses the same numero as OnTrackingFound so found and lost refer to the same entry.
            todasPuntas.changeFalse(numero);
            Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
        }

        #endregion // PRIVATE_METHODS
    }
}

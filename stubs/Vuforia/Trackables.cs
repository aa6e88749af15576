// Stand-in for the Vuforia AR tracker: image targets and virtual buttons that the host reports on,
// and the handlers registered with them. No camera, no tracking.
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
	public interface ITrackableEventHandler
	{
		void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
	}

	public class TrackableBehaviour : MonoBehaviour
	{
		public enum Status
		{
			NOT_FOUND,
			UNKNOWN,
			UNDEFINED,
			DETECTED,
			TRACKED,
			EXTENDED_TRACKED
		}

		Status status = Status.NOT_FOUND;
		List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();

		public string TrackableName { get { return name; } }

		public void RegisterTrackableEventHandler(ITrackableEventHandler handler)
		{
			handlers.Add(handler);
		}

		/// <summary>The host's report of a new status, passed to every handler with the previous one.</summary>
		public void ReportStatus(Status newStatus)
		{
			Status previous = status;
			status = newStatus;
			foreach (ITrackableEventHandler handler in handlers.ToArray())
				handler.OnTrackableStateChanged(previous, newStatus);
		}
	}

	public interface IVirtualButtonEventHandler
	{
		void OnButtonPressed(VirtualButtonAbstractBehaviour vb);
		void OnButtonReleased(VirtualButtonAbstractBehaviour vb);
	}

	public class VirtualButtonAbstractBehaviour : MonoBehaviour
	{
		List<IVirtualButtonEventHandler> handlers = new List<IVirtualButtonEventHandler>();

		public void RegisterEventHandler(IVirtualButtonEventHandler handler)
		{
			handlers.Add(handler);
		}

		/// <summary>The host presses the button.</summary>
		public void Press()
		{
			foreach (IVirtualButtonEventHandler handler in handlers.ToArray())
				handler.OnButtonPressed(this);
		}

		/// <summary>The host releases the button.</summary>
		public void Release()
		{
			foreach (IVirtualButtonEventHandler handler in handlers.ToArray())
				handler.OnButtonReleased(this);
		}
	}

	public class VirtualButtonBehaviour : VirtualButtonAbstractBehaviour
	{
	}

	public static class VuforiaRuntimeUtilities
	{
		/// <summary>True: here the program always runs as in the editor's play mode.</summary>
		public static bool IsPlayMode()
		{
			return true;
		}
	}
}

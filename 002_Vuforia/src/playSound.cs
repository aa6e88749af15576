using UnityEngine;

/// <summary>
/// suena plays a clip at the object tagged "listen" and skips null clips. cambia shows one optional
/// object, hides another, and switches the current part to 3.
/// </summary>
public class playSound : MonoBehaviour {
	public GameObject aparece;
	public GameObject desaparece;

	public void suena(AudioClip sound)
	{
		GameObject listener=GameObject.FindGameObjectWithTag("listen");
		if(sound!=null){
			AudioSource.PlayClipAtPoint(sound,listener.transform.position);
		}
	}

	public void cambia()
	{
		if (aparece != null) {
			aparece.SetActive(true);
		}

		if(desaparece != null){
			desaparece.SetActive(false);
		}

		// Reaches changeCurrent on this object or one of its ancestors. Unity logs an error if no
		// receiver exists.
		gameObject.SendMessageUpwards ("changeCurrent", 3);
	}
}

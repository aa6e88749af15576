/*
 * On trigger entry, turns off the emitter, plays sound at the listen object, swaps propulsorReal's
 * material and marks item 10 in the panel's eltiquetas.
 */
using UnityEngine;

public class finfuego : MonoBehaviour {

    public GameObject emisorpart;
    public Material materialNuevo;
    public GameObject propulsorReal;
    public AudioClip sound;
	void OnTriggerEnter (Collider other) {
		
		emisorpart.SetActive(false);

		GameObject tags = GameObject.FindGameObjectWithTag("panel");
		eltiquetas tagsScript = (eltiquetas) tags.GetComponent(typeof(eltiquetas));

		GameObject listen =  GameObject.FindGameObjectWithTag("listen");
        
        AudioSource.PlayClipAtPoint(sound, listen.transform.position);

        propulsorReal.GetComponent<Renderer>().material = materialNuevo;

        // turnGreatOn(10) and show(10) both set listaBools[10].
        tagsScript.turnGreatOn(10);
        tagsScript.show(10);
        Debug.Log("toco!!");
	}
}

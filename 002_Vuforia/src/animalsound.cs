/*
 * When this object's collider is clicked, stops every AudioSource in the scene, plays sound at the
 * object tagged "listen" and plays voz two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class animalsound : MonoBehaviour {

    public AudioClip sound;
    public AudioClip voz;
    private AudioSource[] allAudioSources;

    private void StopAllAudio()
    {
        allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
         foreach(AudioSource audioS in allAudioSources) {
         audioS.Stop();
       }
    }

    void OnMouseDown(){
        // Stopping coroutines first keeps a voz still pending from an earlier click from playing
        // over the new sound.
        StopAllCoroutines();
        StopAllAudio();
        StartCoroutine(Espera());

    }

    private IEnumerator Espera(){
        GameObject listen =  GameObject.FindGameObjectWithTag("listen");
        AudioSource.PlayClipAtPoint(sound, listen.transform.position);
        print("entra");
        yield return new WaitForSeconds(2);
        print("sale");
        AudioSource.PlayClipAtPoint(voz, listen.transform.position);

    }

}

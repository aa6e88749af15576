/*
 * Plays this object's animation while a collider is inside the trigger, and plays sound at most
 * once every four seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class jumpWhenEnter : MonoBehaviour {

    public AudioClip sound;
    bool sonando;
private AudioSource[] allAudioSources;
    
    void OnTriggerEnter(){
        GameObject listen =  GameObject.FindGameObjectWithTag("listen");
        GetComponent<Animation>().Play();
        // sonando blocks replays until waiter clears it after 4 s, so entries in that window only
        // restart the animation. Other audio is stopped before the clip plays.
        if(!sonando){
            StopAllAudio();
            AudioSource.PlayClipAtPoint(sound, listen.transform.position);
            sonando = true;
            StartCoroutine(waiter());
        }
        
    }

    void OnTriggerExit(){
        GetComponent<Animation>().Stop();
    }

    IEnumerator waiter(){
        yield return new WaitForSeconds(4);
        sonando = false;
    }

    void StopAllAudio()
    {
        allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
         foreach(AudioSource audioS in allAudioSources) {
         audioS.Stop();
       }
    }
}

/*
 * Clicks do nothing until prepara sets listo; after that each click starts the seva animation,
 * calls paginaIda.toco, stops all scene audio and plays the clip at the listen-tagged object.
 */
using UnityEngine;

public class canastaContr : MonoBehaviour
{
    public Animator canastaAnim;
    public bool listo;
    public ControlHuevos paginaIda;
    private AudioSource[] allAudioSources;
    public AudioClip sound;  // drag the sound file

    void OnMouseDown()
    {
        if (listo == true)
    {
        canastaAnim.SetBool("seva",true);
        paginaIda.toco();
        // Stopping runs before the clip plays, so the new clip is not cut off.
        StopAllAudio();
        StopAllCoroutines();
        GameObject listener = GameObject.FindGameObjectWithTag("listen");
        AudioSource.PlayClipAtPoint(sound, listener.transform.position);
        }
    }
    public void prepara()
    {
        listo = true;
    }
    private void StopAllAudio()
    {
        allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach (AudioSource audioS in allAudioSources)
        {
            audioS.Stop();
        }
    }

}

/*
 * Loops the default microphone into the attached AudioSource and, each frame, sets loudness from
 * the mean absolute level of 256 output samples.
 */
using UnityEngine;

[RequireComponent (typeof (AudioSource))]
public class MicrophoneInput : MonoBehaviour
{
    public float loudness;
    private AudioSource src;
    public float sensitivity=100;

    void Start() {
      src = GetComponent<AudioSource>();
      src.clip = Microphone.Start(null, true, 10, 44100);
      src.loop = true;
      src.maxDistance=0;

      src.Play();
    }

    void Update () {
      // Example: samples averaging 0.02 in magnitude with sensitivity 100 give a loudness of 2.
      loudness = GetAveragedVolume()*sensitivity;

    }

    float GetAveragedVolume()
    {
      float[] data = new float[256];
      float a = 0;
      src.GetOutputData(data,0);

      foreach(float s in data)
      {
        a+=Mathf.Abs(s);
      }
      return a/256;
    }
}

/*
 * Counts the frames in which a MicrophoneInput's loudness is above threshold and passes the count
 * to the animator as palabras. After more than seven such frames it turns off particulasVolcan and
 * sends changeCurrent 3 to mainPagina.
 */
using UnityEngine;

public class microfonoAnaimacion : MonoBehaviour {

    public GameObject audioInputObject;
    public GameObject particulasVolcan;
    public GameObject mainPagina;
    public Animator animator;
    private int count = 0;
    MicrophoneInput micIn;
    public float threshold = 1;

    void Start(){

        if (particulasVolcan == null)
        {
            Debug.LogError("You need to set a prefab to Object To Spawn -parameter in the editor!");

        }
        if (audioInputObject == null)
        {
            audioInputObject = GameObject.Find("AudioInputObject");

        }
        if (animator == null)
        {
            Debug.LogError("You need to set animator!");
        }

        // If audioInputObject is not set, the object named AudioInputObject is used; micIn is read
        // every Update.
        micIn = audioInputObject.GetComponent("MicrophoneInput") as MicrophoneInput;
    }

    void Update(){
        float levelMax = micIn.loudness;
        if (levelMax > threshold)
        {
            // The count goes up per frame, so one loud sound lasting several frames adds several.
            // From the eighth count on, the deactivation and the message repeat on every loud
            // frame.
            count ++;
            animator.SetInteger("palabras", count);

            if(count > 7){
                particulasVolcan.SetActive(false);
                mainPagina.SendMessage("changeCurrent", 3);
            }
            Debug.Log("Listo");
        }
    }
}

/*
 * Shows a device camera feed on a RawImage, using the front camera when one is found and the back
 * camera otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class camTEXT : MonoBehaviour {
    private WebCamTexture back;
    private WebCamTexture front;
    public RawImage imagen;
    public Quaternion baseRotation;
    public GameObject camaraVufo;
	// Use this for initialization
	void Start () {
        WebCamDevice[] devices = WebCamTexture.devices;
     	back = new WebCamTexture();
     	front = new WebCamTexture();   
        // Each device overwrites the name for its side, so when there are several cameras of one
        // kind the last one listed is used.
        foreach (var camera in devices)
        {
             if (!camera.isFrontFacing)
             {
                  back.deviceName = camera.name;
             }
            else if(camera.isFrontFacing)
            {
                  front.deviceName = camera.name;
            }
        }
        if (!string.IsNullOrEmpty(front.deviceName))
        {
            imagen.texture =  front;
            // The RawImage texture and its material's main texture are both set to the same feed.
            imagen.material.mainTexture =  front;
            front.Play();
        }
        else
        {
            imagen.texture = back;
            imagen.material.mainTexture =  back;
            back.Play();
        }
	}
	
	// Update is called once per frame
	void Update () {
	}
}

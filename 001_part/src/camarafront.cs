/*
 * Scans the available webcams at startup and sorts each device name into front or back by its
 * facing flag.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class camarafront : MonoBehaviour
{
    public  void Start()
    {
        WebCamDevice[] devices = WebCamTexture.devices;

        string frontCamera = null;
        string backCamera = null;
        
        WebCamTexture frontCameraTexture = null;  
        WebCamTexture backCameraTexture = null;

        // A later device with the same facing overwrites an earlier one; with no devices, both
        // names stay null.
        for (int i = 0 ; i < devices.Length ; i++)
        {
            if (devices[i].isFrontFacing)
                frontCamera = devices[i].name;
            else
                backCamera = devices[i].name;
        }
    }

    public void Main()
    {
    }
}

/*
 * Chooses which of two cameras renders: holding key 1 or 2 calls camSwap, which disables one
 * camera before enabling the other.
 */
using UnityEngine;

public class cambiaCamara : MonoBehaviour
{
    public Camera camara1;
    public Camera camara2;


    void Start()
    {

    }


    void Update()
    {
        {
            // GetKey is true on every frame the key is held, so camSwap repeats; with both keys
            // held, camera two ends up enabled because it is checked last.
            if (Input.GetKey("1"))
            {
                Debug.Log("Using Camera One");
                camSwap(1);

            }

            if (Input.GetKey("2"))
            {
                Debug.Log("Using Camera Two");
                camSwap(2);
            }
        }

    }

    /// <summary>
    /// Any value other than 1 or 2 leaves both cameras as they are.
    /// </summary>
    public void camSwap(int currentCam)
    {
        if (currentCam == 1)
        {
            camara2.enabled = false;
            camara1.enabled = true;
        }
        else if (currentCam == 2)
        {
            camara1.enabled = false;
            camara2.enabled = true;
        }

    }
}

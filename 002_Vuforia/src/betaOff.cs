/*
 * Hides its own GameObject whenever off is invoked by another component.
 */
using UnityEngine;

public class betaOff : MonoBehaviour{
    public void off()
    {
        gameObject.SetActive(false);
    }
}

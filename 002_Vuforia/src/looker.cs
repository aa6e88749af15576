/*
 * Turns this object to face verA every frame.
 */
using UnityEngine;

public class looker : MonoBehaviour {

    public GameObject verA;

    void Update(){
        gameObject.transform.LookAt(verA.transform); 
    }
}

/*
 * When a collider leaves this trigger, sends setNotActive to fastCar.
 */
using UnityEngine;

public class finCarro : MonoBehaviour {
    public GameObject fastCar;
    void OnTriggerExit(Collider other){
        fastCar.SendMessage("setNotActive");
    }
}

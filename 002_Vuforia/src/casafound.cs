/*
 * When something enters this trigger, reveals entry 2 on the eltiquetas of the object tagged panel
 * and plays this object's animation; from then on Update hides GUIHide each frame.
 */
using UnityEngine;

public class casafound : MonoBehaviour {

    alienanimator animScript;
    private bool flag = true;
    public GameObject GUIHide;
   void OnTriggerEnter(Collider other){
       GameObject tags = GameObject.FindGameObjectWithTag("panel");
       eltiquetas tagsScript = (eltiquetas) tags.GetComponent(typeof(eltiquetas));

       tagsScript.show(2);
       GetComponent<Animation>().Play();
       flag = false;
   }

   void Update(){
       if(!flag){
        GUIHide.SetActive(flag);
       }
   }
}

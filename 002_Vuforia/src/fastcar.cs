/*
 * On click, plays Anim's animation, sets animator.cargabool, reveals label 5 on the panel's
 * eltiquetas, and plays sound and then voz two seconds apart. From then on, Update turns Alien
 * toward this object each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class fastcar : MonoBehaviour {

    public GameObject Anim;
    bool flag = false;
    public GameObject Alien;
    public AudioClip sound;
    public AudioClip voz;
    public alienanimator animator;
    void OnMouseDown () {
        GameObject tags = GameObject.FindGameObjectWithTag("panel");
		eltiquetas tagsScript = (eltiquetas) tags.GetComponent(typeof(eltiquetas));
        flag = true;
        Anim.GetComponent<Animation>().Play();
        StartCoroutine(Espera());
        animator.cargabool = true;
        tagsScript.show(5);
	}

    void Update(){
        if (flag){
            Alien.transform.LookAt(transform);
        }
    }

    /// <summary>
    /// finCarro sends this when a collider leaves its trigger. It clears cargabool and deactivates
    /// this object, which stops Update and any running Espera.
    /// </summary>
    public void setNotActive(){
        animator.cargabool = false;
        Debug.Log("tutu");
        this.gameObject.SetActive(false);
    }

    private IEnumerator Espera(){
        GameObject listen =  GameObject.FindGameObjectWithTag("listen");
        AudioSource.PlayClipAtPoint(sound, listen.transform.position);
        yield return new WaitForSeconds(2);
        AudioSource.PlayClipAtPoint(voz, listen.transform.position);

    }
}

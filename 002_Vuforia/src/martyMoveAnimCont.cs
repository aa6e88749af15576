/*
 * While its state runs, moves martyJuego along world x at speed units per second and clears the
 * avanza flag.
 */
using UnityEngine;

public class martyMoveAnimCont : StateMachineBehaviour {
    public GameObject marty;
    public float speed = 10.0f;

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // marty is looked up by name on every entry, replacing any value set in the inspector.
        marty = GameObject.Find("martyJuego");
    }

    // OnStateMove is called right after Animator.OnAnimatorMove()
    override public void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        Vector3 currentPosition = marty.transform.position;
        // For example, speed 10 at 0.02 s per frame moves 0.2 units.
        currentPosition.x += speed * Time.deltaTime;
        marty.transform.position = currentPosition;
        animator.SetBool("avanza",false);
    }
}

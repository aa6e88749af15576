/*
 * Clears the incorrecto animator flag as soon as this state is entered.
 */
using UnityEngine;

public class martyCarreraMal : StateMachineBehaviour {

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("incorrecto", false);
    }
}

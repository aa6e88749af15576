/*
 * When the animator leaves this state, clears the agito flag and adds one to the agitadas counter
 * parameter.
 */
using UnityEngine;

public class clanBool : StateMachineBehaviour {
    
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("agito", false);
        int agitadas = animator.GetInteger("agitadas");
        agitadas++;
        animator.SetInteger("agitadas",agitadas);
    }
}

using UnityEngine;

/// <summary>
/// While its Animator state is active, moves the object named veloJuego along world x at one unit
/// per second. The object is looked up again on every entry to the state.
/// </summary>
public class runVelociraptor : StateMachineBehaviour {
	GameObject velo;
	override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		velo=GameObject.Find ("veloJuego");
	}

	// OnStateMove is called right after Animator.OnAnimatorMove()
	override public void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		if (velo) {
			Vector3 post = velo.transform.position;
			post.x += 1 * Time.deltaTime;
			velo.transform.position = post;
		}
	}
}

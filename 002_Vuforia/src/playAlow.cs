using UnityEngine;

/// <summary>
/// startAnim and end always leave the Animator bools finTrg and rebot opposite to each other. The
/// hashes are computed once per instance.
/// </summary>
public class playAlow : MonoBehaviour {
	public Animator anim;

	int plei = Animator.StringToHash("finTrg");
	int estop = Animator.StringToHash("rebot");

	public void startAnim()
	{
		anim.SetBool (plei, true);
		anim.SetBool(estop,false);
	}
	
	public void end()
	{
		anim.SetBool (plei, false);
		anim.SetBool(estop,true);
	}
}

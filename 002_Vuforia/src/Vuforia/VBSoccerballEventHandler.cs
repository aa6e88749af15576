using UnityEngine;

namespace Vuforia
{
/// <summary>
/// This MonoBehaviour implements the Virtual Button event handling for this sample
/// </summary>
public class VBSoccerballEventHandler : MonoBehaviour,
											IVirtualButtonEventHandler
{
    #region PRIVATE_MEMBERS

    private GameObject mSoccerball;
    private bool mIsRolling;
    private float mTimeRolling;
    private float mForce = 0.4f;
    #endregion PRIVATE_MEMBERS
	
	public void OnButtonPressed(VirtualButtonAbstractBehaviour vb)
	{
        Debug.Log("OnButtonPressed");
        KickSoccerball();
		// several buttons can map to the same handler
		// use vb.VirtualButtonName to identify which one was pressed
	}
	
	
	public void OnButtonReleased(VirtualButtonAbstractBehaviour vb)
	{
        Debug.Log("OnButtonReleased");
        // several buttons can map to the same handler
        // use vb.VirtualButtonName to identify which one was released
    }
	

	// Use this for initialization
	void Start ()
	{
        // The child named "fuego" is the ball being kicked.
        mSoccerball = transform.FindChild("fuego").gameObject;

        VirtualButtonBehaviour vb = GetComponentInChildren<VirtualButtonBehaviour>();
		if (vb)
		{
			vb.RegisterEventHandler(this);
		}

        // make the force proportional to the marker size
        mForce *= transform.localScale.x;
    }
	
	// Update is called once per frame
	void Update ()
	{
        mTimeRolling += Time.deltaTime;

        // The one-second grace after a kick stops the ball being put to sleep before it gets
        // moving. Below 5 units/s it counts as stopped.
        if (mIsRolling && mTimeRolling > 1.0f)
        {
            // determine whether the ball has almost stopped
            if (mSoccerball.GetComponent<Rigidbody>().velocity.magnitude < 5f)
            {
                mSoccerball.GetComponent<Rigidbody>().Sleep();
                mIsRolling = false;
            }
        }
	}

    void KickSoccerball()
    {
        Bounds b = GetComponent<Collider>().bounds;
        // The field rectangle is centred on the local origin and spans the collider bounds in x
        // and z.
        Rect r = new Rect(-b.extents.x, -b.extents.z, b.size.x, b.size.z);


        // execute forces
        Vector2 aim = new Vector2();
        // Tries up to 20 random directions. If none keeps the test point inside the field, the
        // last one is used.
        for (int i = 0; i < 20; ++i)
        {
            aim = Random.insideUnitCircle.normalized;
            
            // avoiding shots out of the field
			Vector3 ballLocation = mSoccerball.transform.localPosition * transform.localScale.x;
            // The test point lies 1.5 times the force ahead of the ball, scaled like the field.
            Vector2 aimTest = new Vector2(ballLocation.x, ballLocation.z) + aim * mForce * 1.5f;

            if (r.Contains(aimTest) )
                break;
        }

        // force on the ball
        Vector3 impulse = new Vector3(aim.x, 0, aim.y).normalized;
        // force to rotate the ball based on the impulse
        Vector3 torque = Vector3.Cross(Vector3.up, impulse).normalized;

        // VelocityChange ignores the ball's mass.
        mSoccerball.GetComponent<Rigidbody>().AddForce(impulse * mForce, ForceMode.VelocityChange);
        mSoccerball.GetComponent<Rigidbody>().AddTorque(torque * mForce, ForceMode.VelocityChange);

        mIsRolling = true;
        mTimeRolling = 0;
    }
}
}

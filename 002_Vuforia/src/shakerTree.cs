using UnityEngine;

public class shakerTree : MonoBehaviour {
	private float accelerometerUpdateInterval = 1.0f / 60.0f;
	private float lowPassKernelWidthInSeconds = 1.0f;
	private float shakeDetectionThreshold = 1.3f;
	public bool allowRun;
	public Animator tree;


	private float lowPassFilterFactor ;
	private Vector3 lowPassValue = Vector3.zero;
	private Vector3 acceleration ;
	private Vector3 deltaAcceleration;

	private int count = 0;
	
	void Start()
	{
		// (1/60)/1 ≈ 0.0167, so the smoothed value moves about 1.7% toward each new reading per
		// frame.
		lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
		// Squared once so it can be compared with sqrMagnitude without a square root: 1.3² = 1.69.
		shakeDetectionThreshold *= shakeDetectionThreshold;
		lowPassValue = Input.acceleration;
	}

	public void allower()
	{
		allowRun = true;
	}

	void Update()
	{
		if (allowRun) 
		{
			acceleration = Input.acceleration;
			lowPassValue = Vector3.Lerp (lowPassValue, acceleration, lowPassFilterFactor);
			// The difference from the smoothed value is the sudden part of the motion.
			deltaAcceleration = acceleration - lowPassValue;
			
			// agito stays true after firing, so no further shake is reported until it is cleared
			// elsewhere. A suma receiver must exist on this object.
			if (!tree.GetBool ("agito") && deltaAcceleration.sqrMagnitude >= shakeDetectionThreshold) {
				Debug.Log ("Shake event detected at time " + Time.time);

				tree.SetBool ("agito", true);
				gameObject.SendMessage("suma");
			}
		}
		
	}
}

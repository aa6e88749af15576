// Stand-in for the Unity engine's physics: bodies keep the velocities that forces add, colliders
// give a box. No simulation: the host raises OnTrigger*/OnCollisionEnter/OnMouseDown with SendMessage.
namespace UnityEngine
{
	public enum ForceMode
	{
		VelocityChange
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;

		public void AddForce(Vector3 force, ForceMode mode) { velocity = velocity + force; }
		public void AddTorque(Vector3 torque, ForceMode mode) { angularVelocity = angularVelocity + torque; }

		public void Sleep()
		{
			velocity = Vector3.zero;
			angularVelocity = Vector3.zero;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;

		/// <summary>A box at the transform's position, of the transform's scale.</summary>
		public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }
	}
}

// Stand-in for the Unity engine's animation: the Animator keeps its parameters and runs no state
// machine (the host calls a StateMachineBehaviour's OnStateEnter/Move/Exit); legacy Animation
// only knows whether it plays.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		Dictionary<int, object> parameters = new Dictionary<int, object>();

		public static int StringToHash(string name)
		{
			uint hash = 2166136261;
			foreach (char c in name)
				hash = (hash ^ c) * 16777619;
			return (int)hash;
		}

		T Get<T>(string name)
		{
			object value;
			return parameters.TryGetValue(StringToHash(name), out value) ? (T)value : default(T);
		}

		public void SetBool(int id, bool value) { parameters[id] = value; }
		public void SetBool(string name, bool value) { SetBool(StringToHash(name), value); }
		public bool GetBool(string name) { return Get<bool>(name); }
		public void SetInteger(string name, int value) { parameters[StringToHash(name)] = value; }
		public int GetInteger(string name) { return Get<int>(name); }
		public void SetFloat(string name, float value) { parameters[StringToHash(name)] = value; }
		public float GetFloat(string name) { return Get<float>(name); }

		/// <summary>A trigger reads back as a true bool.</summary>
		public void SetTrigger(int id) { SetBool(id, true); }
	}

	public struct AnimatorStateInfo
	{
	}

	public class StateMachineBehaviour : Object
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}

// Stand-in for the Unity engine's AudioSource, Animator and ParticleSystem: nothing sounds,
// moves or is emitted; each keeps its state for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Animator : Behaviour
	{
		// The triggers set, in order.
		public readonly List<string> triggers = new List<string> ();
		public void SetTrigger (string name) { triggers.Add (name); }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}
}

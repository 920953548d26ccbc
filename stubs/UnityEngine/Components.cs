// Stand-in for the Unity engine's components that the game's scripts use: AudioSource, Animator,
// Animation, Rigidbody, Collider, Collision and UnityEngine.UI.Text. Each shows its visible change
// as a line on the text screen; there is no sound, animation or physics engine behind them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Component
	{
		public void Play ()
		{
			PlayerLoop.Print (gameObject.name + " plays");
		}
	}

	public class Animator : Component
	{
		public void SetTrigger (string name)
		{
			PlayerLoop.Print (gameObject.name + " trigger " + name);
		}
	}

	/// <summary>
	/// A blank placeholder: no clip art is shipped.
	/// </summary>
	public class AnimationClip
	{
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	/// <summary>
	/// Enumerating it gives one AnimationState per clip.
	/// </summary>
	public class Animation : Component, IEnumerable
	{
		readonly List<AnimationState> states = new List<AnimationState> ();

		public void AddClip (AnimationClip clip, string newName)
		{
			states.Add (new AnimationState ());
		}

		public IEnumerator GetEnumerator ()
		{
			return states.GetEnumerator ();
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public Collision (GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		string shown;

		public string text {
			get { return shown; }
			set {
				if (value != shown)
					PlayerLoop.Print (gameObject.name + " text " + value);
				shown = value;
			}
		}
	}
}

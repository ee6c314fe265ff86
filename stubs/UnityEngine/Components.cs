// A stand-in for the Unity engine: the components, assets and UI parts that the scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
	public class CharacterController : Component
	{
		public bool isGrounded;

		// The ground is the plane y = 0: a move that would pass below it stops on it.
		public void Move(Vector3 motion)
		{
			var next = transform.position + motion;
			isGrounded = next.y <= 0;
			if (isGrounded)
				next.y = 0;
			transform.position = next;
		}
	}

	public class Rigidbody : Component
	{
		public float drag;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		// The name of the clip that was last played or faded in.
		public string playing;

		public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();

		public void CrossFade(string animation, float fadeLength, PlayMode mode)
		{
			playing = animation;
		}

		public void Play(string animation, PlayMode mode = PlayMode.StopAll)
		{
			playing = animation;
		}
	}

	public class AnimationState
	{
		public int layer;
		public float speed = 1;
	}

	public class AnimationClip : Object
	{
	}

	public enum PlayMode
	{
		StopAll
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public class GUIStyle
	{
		public string name;
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public float fillAmount = 1;
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}

// Stand-in for the Unity engine's animation, physics, light, camera and asset types: only the
// members that the scripts, the tests and the start call. Nothing is rendered, heard or simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum PlayMode { StopSameLayer, StopAll }

	public enum DepthTextureMode { None }

	public enum RenderingPath { UsePlayerSettings }

	public class AnimationClip : Object { }

	public class AudioClip : Object { }

	public class AnimationState
	{
		public float speed = 1;
	}

	// Remembers the clip that plays last; a state is made for each name asked for.
	public class Animation : Component
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		string playing;

		public AnimationState this [string name] => states.TryGetValue (name, out var state) ? state : states [name] = new AnimationState ();

		public void Play (string animation, PlayMode mode = PlayMode.StopSameLayer) => playing = animation;

		public bool IsPlaying (string name) => playing == name;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// The velocity a force gives a body of mass 1 in one physics step of 0.02 seconds.
		public void AddForce (Vector3 force) => velocity = velocity + force * 0.02f;
	}

	public class Collider : Component { }

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Camera : Behaviour { }

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent (Type type) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}

	public class ExecuteInEditMode : Attribute { }
}

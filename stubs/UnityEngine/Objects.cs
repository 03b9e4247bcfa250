// Stand-in for the Unity engine's objects and components: only the members that the scripts, the
// tests and the start call. Engine.cs runs them frame by frame; nothing is rendered, heard or simulated.
using System;
using System.Collections.Generic;
using System.Linq;
using NQ = System.Numerics.Quaternion;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// A clone of a GameObject with copies of its components; its behaviours start afresh.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var clone = new GameObject (source.name + "(Clone)") { tag = source.tag };
			clone.SetActive (source.activeSelf);
			// Copies the object's own components field by field and no child objects; Unity also
			// clones the children and points references within the original at the copies.
			foreach (var component in source.components.Skip (1)) {
				var copy = (Component)component.MemberwiseClone ();
				copy.gameObject = clone;
				if (copy is MonoBehaviour behaviour)
					behaviour.started = false;
				clone.components.Add (copy);
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy (Object obj, float t = 0)
		{
			// Only a GameObject can be destroyed here, and with no delay it leaves the scene at
			// once; Unity also destroys components and defers destruction to the end of the
			// current frame.
			var doomed = (GameObject)obj;
			if (t <= 0)
				Engine.objects.Remove (doomed);
			else
				Engine.After (t, null, () => Engine.objects.Remove (doomed));
		}

		public static Object FindObjectOfType (Type type) =>
			Engine.objects.Where (o => o.activeSelf).SelectMany (o => o.components).FirstOrDefault (type.IsInstanceOfType);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal List<Component> components = new ();

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;
		public GameObject gameObject => this;
		public Transform transform => GetComponent<Transform> ();
		public Animation animation => Engine.objects.Contains (this) ? GetComponent<Animation> () : throw new Exception (name + " is destroyed");
		public Rigidbody rigidbody => GetComponent<Rigidbody> ();

		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.activeSelf && o.name == name);

		public void SetActive (bool value) => activeSelf = value;

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		// Calls the named method on each behaviour of this object that has one, with the value if it takes one.
		public void SendMessage (string methodName, object value = null)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour> ().ToList ())
				Engine.Call (behaviour, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Animation animation => gameObject.animation;
		public Light light => GetComponent<Light> ();

		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time) => Engine.After (time, gameObject, () => Engine.Call (this, methodName));
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Vector3 forward => TransformDirection (Vector3.forward);

		public Vector3 TransformDirection (Vector3 direction) => Vector3.From (System.Numerics.Vector3.Transform (direction.N, rotation.q));

		public void LookAt (Vector3 worldPosition) => rotation = Quaternion.LookRotation (worldPosition - position);

		public void Translate (float x, float y, float z) => position = position + TransformDirection (new Vector3 (x, y, z));

		// Degrees about the object's own axes, z first, then x, then y.
		public void Rotate (float x, float y, float z)
		{
			const float radians = MathF.PI / 180;
			rotation.q = NQ.Normalize (rotation.q * NQ.CreateFromYawPitchRoll (y * radians, x * radians, z * radians));
		}
	}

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
		readonly Dictionary<string, AnimationState> states = new ();
		string playing;

		public AnimationState this [string name] => states.TryGetValue (name, out var state) ? state : states [name] = new AnimationState ();

		/// <summary>
		/// Any name counts as playing and the mode is ignored; Unity plays only a clip the
		/// component holds and returns false otherwise.
		/// </summary>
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
		/// <summary>
		/// The type is ignored; in Unity, adding a component with this attribute also adds the
		/// required one.
		/// </summary>
		public RequireComponent (Type type) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}

	public class ExecuteInEditMode : Attribute { }
}

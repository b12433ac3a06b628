// Stand-in for the Unity engine: only the members that the game's scripts, the example and the tests
// call. There is no engine loop, renderer or sound device: the host (the example or a test) builds the
// objects, sets their fields as the inspector would and sends the engine's calls with SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Quaternion = System.Numerics.Quaternion;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// An object tests as true when it is not null, as <c>if (!playSource)</c> needs.
		/// </summary>
		public static implicit operator bool (Object o) { return o != null; }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component { }

	public class GameObject : Object
	{
		private List<Component> components = new List<Component> ();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T { gameObject = this, name = name };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public void SetActive (bool value) { activeSelf = value; }

		/// <summary>
		/// Calls the named method, private or not, on every behaviour of this object that has it.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component component in components.ToArray ()) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke (component, method.GetParameters ().Length == 0 ? null : new [] { value });
			}
		}
	}

	public enum Space { World, Self }

	public record struct Vector3 (float x, float y, float z);

	public record struct Color (float r, float g, float b, float a = 1f);

	/// <summary>
	/// The rotation is the object's own; a parent's rotation is not carried down to its children.
	/// </summary>
	public class Transform : Component
	{
		public Transform parent;
		public Quaternion rotation = Quaternion.Identity;

		public Vector3 up {
			get {
				System.Numerics.Vector3 v = System.Numerics.Vector3.Transform (System.Numerics.Vector3.UnitY, rotation);
				return new Vector3 (v.X, v.Y, v.Z);
			}
		}

		public void Rotate (Vector3 axis, float angle, Space relativeTo)
		{
			Quaternion turn = Quaternion.CreateFromAxisAngle (System.Numerics.Vector3.Normalize (new System.Numerics.Vector3 (axis.x, axis.y, axis.z)), angle * MathF.PI / 180f);
			rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
		}
	}

	/// <summary>
	/// A Java object of the device stand-in, its methods called by name.
	/// </summary>
	public class AndroidJavaObject
	{
		private object instance;

		internal AndroidJavaObject (object instance) { this.instance = instance; }

		public T Call<T> (string methodName, params object[] args)
		{
			return Wrap<T> (instance.GetType ().GetMethod (methodName).Invoke (instance, args));
		}

		internal static T Wrap<T> (object value)
		{
			if (typeof (T) == typeof (AndroidJavaObject)) {
				return value == null ? default : (T)(object)new AndroidJavaObject (value);
			}
			return (T)value;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		private Type type;

		public AndroidJavaClass (string className) : base (null) { type = AndroidDevice.Device.classes [className]; }

		public T GetStatic<T> (string fieldName) { return Wrap<T> (type.GetField (fieldName).GetValue (null)); }

		public T CallStatic<T> (string methodName, params object[] args)
		{
			return Wrap<T> (type.GetMethod (methodName).Invoke (null, args));
		}
	}

	public class Font : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public float pitch = 1f;
		/// <summary>Set by the host: there is no sound device to say when a sound ends.</summary>
		public bool isPlaying;
		public List<(AudioClip clip, float pitch)> played = new List<(AudioClip, float)> ();

		public void PlayOneShot (AudioClip clip) { played.Add ((clip, pitch)); }
	}

	public class ParticleSystem : Component
	{
		/// <summary>Set by the host as particles are collected.</summary>
		public int particleCount;

		public bool IsAlive () { return particleCount > 0; }
	}

	/// <summary>
	/// Kept in memory for the life of the process.
	/// </summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) { return values.TryGetValue (key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static string GetString (string key, string defaultValue = "") { return values.TryGetValue (key, out object v) && v is string s ? s : defaultValue; }
		public static void SetString (string key, string value) { values [key] = value; }
		public static void DeleteAll () { values.Clear (); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = string.Empty;
		public Font font;
	}

	public class Image : Component
	{
		public Color color;
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		private List<UnityAction> listeners = new List<UnityAction> ();

		public void AddListener (UnityAction call) { listeners.Add (call); }
		public void Invoke () { listeners.ForEach (call => call ()); }
	}
}

// Stand-in for the Unity engine: the members of UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement
// and UnityEngine.EventSystems that the scripts in src/ call. The engine's loop is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy (Object obj, float t)
		{
			Host.Later (t, null, () => Host.Remove (obj as GameObject));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name = "GameObject")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Host.objects.Add (this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy)
				Activated (value);
		}

		void Activated (bool value)
		{
			foreach (MonoBehaviour script in Scripts ()) {
				if (value)
					Host.Wake (script);
				else
					Host.routines.RemoveAll (r => r.owner == script);
			}
			foreach (Transform child in transform.children)
				if (child.gameObject.active)
					child.gameObject.Activated (value);
		}

		internal List<MonoBehaviour> Scripts () => components.FindAll (c => c is MonoBehaviour).ConvertAll (c => (MonoBehaviour)c);

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default;
		}

		public T GetComponentInChildren<T> ()
		{
			T found = GetComponent<T> ();
			foreach (Transform child in transform.children)
				if (found == null && child.gameObject.activeInHierarchy)
					found = child.gameObject.GetComponentInChildren<T> ();
			return found;
		}

		public static GameObject Find (string name) => Host.objects.Find (g => g.name == name && g.activeInHierarchy);
		public static GameObject FindWithTag (string tag) => Host.objects.Find (g => g.tag == tag && g.activeInHierarchy);
		public static GameObject FindGameObjectWithTag (string tag) => FindWithTag (tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public Transform Find (string n) => children.Find (c => c.gameObject.name == n);
		public Transform GetChild (int index) => children [index];
		public void Translate (Vector3 translation) => position = position + rotation * translation;
		public void Translate (float x, float y, float z) => Translate (new Vector3 (x, y, z));
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		public void StartCoroutine (IEnumerator routine) => Host.Step (new Host.Routine { owner = this, body = routine });
		public void StopCoroutine (IEnumerator routine) => Host.routines.RemoveAll (r => r.body == routine);
		public void Invoke (string methodName, float time) => Host.Later (time, gameObject, () => Host.Send (this, methodName));
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3 (0f, 0f, 1f);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		static Vector3 Cross (Vector3 a, Vector3 b) => new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		// Rotates v by q: v + 2w(u x v) + 2u x (u x v), u being q's vector part.
		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Cross (u, v) * 2f;
			return v + t * q.w + Cross (u, t);
		}

		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity => new Quaternion { w = 1f };

		// Degrees about z, then x, then y, as Unity turns them.
		public static Quaternion Euler (float x, float y, float z)
		{
			float h = (float)Math.PI / 360f;
			float cx = MathF.Cos (x * h), sx = MathF.Sin (x * h), cy = MathF.Cos (y * h), sy = MathF.Sin (y * h), cz = MathF.Cos (z * h), sz = MathF.Sin (z * h);
			return new Quaternion {
				w = cy * cx * cz + sy * sx * sz,
				x = cy * sx * cz + sy * cx * sz,
				y = sy * cx * cz - cy * sx * sz,
				z = cy * cx * sz - sy * sx * cz
			};
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object> ();

		public static string GetString (string key) => values.TryGetValue (key, out object value) && value is string s ? s : "";
		public static void SetString (string key, string value) => values [key] = value;
		public static int GetInt (string key) => values.TryGetValue (key, out object value) && value is int i ? i : 0;
		public static void SetInt (string key, int value) => values [key] = value;
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static NetworkReachability internetReachability = NetworkInterface.GetIsNetworkAvailable () ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

		public static void LoadLevel (string name) => Host.Load (name);
		public static void OpenURL (string url) => Console.WriteLine ("Application: opened " + url);
		public static void Quit () => Console.WriteLine ("Application: quit");
	}

	public class Sprite : Object { }
	public class Texture : Object { }
	public class Material : Object { }

	public class Renderer : Component
	{
		public Material material;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }
	public class Camera : Behaviour { }
	public class Animator : Behaviour { }

	public class AudioSource : Behaviour
	{
		public bool mute;
		public bool isPlaying { get; private set; }

		public void Play () => isPlaying = true;
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header) { }
	}

	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute (float height) { }
	}

	public class SerializeField : Attribute { }
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		float fill = 1f;

		public float fillAmount {
			get { return fill; }
			set { fill = Math.Clamp (value, 0f, 1f); }
		}
	}

	public class Text : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (int sceneBuildIndex) => Host.Load (sceneBuildIndex.ToString ());
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static EventSystem current = new EventSystem ();
		public GameObject currentSelectedGameObject;
	}
}

namespace UnityEngine.Events { }
namespace UnityEngine.Serialization { }

// Stand-in for Unity's UnityEngine.Object, GameObject and components: only the members that the
// game's scripts, the tests and the start call. Unity itself can't run here.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name;

		// False for a missing or destroyed object, as the scripts' "if (enemy)" expects.
		public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = original as GameObject;
			var clone = new GameObject(source.name + "(Clone)");
			clone.SetActive(source.active);
			clone.components.AddRange(source.components.Skip(1).Select(c => c.CloneTo(clone)));
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone as T;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj) => PlayerLoop.pendingDestroy.Add(obj);

		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>(false).FirstOrDefault();

		public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object =>
			PlayerLoop.objects.Where(o => includeInactive || o.active)
				.SelectMany(o => o.components.Prepend<Object>(o)).OfType<T>().ToArray();
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public bool active { get; private set; } = true;

		public GameObject gameObject => this;

		public Transform transform => (Transform)components[0];

		public void SetActive(bool value) => active = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// Calls the method of that name on every component that has one, as physics messages arrive.
		public void SendMessage(string methodName, object value)
		{
			foreach (var component in components.ToList())
				PlayerLoop.Call(component, methodName, value);
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal Component CloneTo(GameObject owner)
		{
			var clone = (Component)MemberwiseClone();
			clone.gameObject = owner;
			clone.awoken = clone.started = false;
			return clone;
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class Camera : Component
	{
		public float fieldOfView = 60;
	}

	public class Light : Component
	{
		public float intensity = 1;
	}

	public class Collider : Component
	{
	}

	// There is no sound device here: it keeps the state only.
	public class AudioSource : Component
	{
		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}
}

// A plain stand-in of the Unity engine, written for this project: only the members that the scripts
// in src/ call, and the few that the start (example/) needs to play the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		internal IEnumerable<MonoBehaviour> Behaviours => components.OfType<MonoBehaviour>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	// Nothing here has a parent, so the local position is the position.
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localPosition { get => position; set => position = value; }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public class Animator : Component
	{
		public readonly SortedDictionary<string, int> integers = new SortedDictionary<string, int>();
		public void SetInteger(string name, int value) { integers[name] = value; }
	}

	public class AudioSource : Component
	{
		public int plays;
		public void Play() { plays++; }
	}

	public class BoxCollider : Component
	{
		public Vector3 size;
	}

	public static class Screen
	{
		public static int width, height;
		public static void SetResolution(int width, int height, bool fullScreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public BoxCollider collider;
		public Vector3 point;
	}

	// Orthographic, one world unit per screen pixel, looking along +z.
	public class Camera : Component
	{
		// The first shown camera tagged MainCamera.
		public static Camera main => Engine.objects.Where(o => o.activeSelf && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		public Ray ScreenPointToRay(Vector3 point) =>
			new Ray { origin = new Vector3(point.x, point.y, transform.position.z), direction = new Vector3(0, 0, 1) };
	}

	public static class Physics
	{
		// The nearest box (centred on its object, of its size) that the ray meets, and the point on its face.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.PositiveInfinity;
			float[] origin = Axes(ray.origin), direction = Axes(ray.direction);
			foreach (GameObject o in Engine.objects)
			{
				BoxCollider box = o.activeSelf ? o.GetComponent<BoxCollider>() : null;
				if (box == null) continue;
				float[] centre = Axes(o.transform.position), size = Axes(box.size);
				float near = 0, far = float.PositiveInfinity;
				for (int i = 0; i < 3; i++)
				{
					float low = centre[i] - size[i] / 2, high = centre[i] + size[i] / 2;
					if (direction[i] == 0)
					{
						if (origin[i] < low || origin[i] > high) far = -1;
						continue;
					}
					float t1 = (low - origin[i]) / direction[i], t2 = (high - origin[i]) / direction[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near > far || near >= nearest) continue;
				nearest = near;
				hit.collider = box;
				hit.point = new Vector3(origin[0] + direction[0] * near, origin[1] + direction[1] * near, origin[2] + direction[2] * near);
			}
			return hit.collider != null;
		}

		static float[] Axes(Vector3 v) => new[] { v.x, v.y, v.z };
	}

	// The engine's loop: one call of Frame runs one frame of the given length.
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<KeyValuePair<IEnumerator, double>> routines = new List<KeyValuePair<IEnumerator, double>>();
		static double time;

		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			time = 0;
		}

		// Start once, then Update, on each behaviour of a shown object; then the coroutines whose wait is over.
		public static void Frame(float seconds)
		{
			time += seconds;
			MonoBehaviour[] behaviours = objects.Where(o => o.activeSelf).SelectMany(o => o.Behaviours).ToArray();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in behaviours)
				Call(behaviour, "Update");
			foreach (var routine in routines.Where(r => r.Value <= time).ToArray())
			{
				routines.Remove(routine);
				Resume(routine.Key);
			}
		}

		// Runs a coroutine to its next yield; a WaitForSeconds holds it until that much frame time has passed.
		internal static void Resume(IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext())
					routines.Add(new KeyValuePair<IEnumerator, double>(routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
			}
			catch (Exception e) { Console.Error.WriteLine(e); }
		}

		// As the engine does, an exception in a script is logged and the frame goes on.
		static void Call(MonoBehaviour behaviour, string method)
		{
			try { behaviour.GetType().GetMethod(method, Type.EmptyTypes)?.Invoke(behaviour, null); }
			catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
		}
	}
}

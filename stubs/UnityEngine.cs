// Stand-in of the Unity engine, the host program, which is not rebuilt: only the members that the
// scripts in src/ call, what the example needs to build a scene, and the frame step Unity runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		public string name = "";

		// The clone keeps the original's tag, place and copies of its components with their fields.
		public static Object Instantiate(Object original)
		{
			var p = (GameObject)original;
			var o = new GameObject(p.name + "(Clone)") { tag = p.tag, activeSelf = p.activeSelf };
			o.transform.position = p.transform.position;
			o.transform.eulerAngles = p.transform.eulerAngles;
			foreach (var c in p.componentes)
				o.componentes.Add(c.Copia(o));
			return o;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var o = (GameObject)Instantiate(original);
			o.transform.position = position;
			// The rotation argument is ignored and the angles are set to zero, whereas Unity
			// applies the given rotation.
			o.transform.eulerAngles = new Vector3(0, 0, 0);// only Quaternion.identity is passed
			return o;
		}

		// Done at the end of the frame, t seconds from now.
		public static void Destroy(Object obj, float t = 0)
		{
			// Only a GameObject can be destroyed here, as a component fails the cast, while
			// Unity's Destroy also takes components.
			Engine.porDestruir.Add(((GameObject)obj, Time.time + t));
		}
	}

	public class GameObject : Object
	{
		public static List<GameObject> escena = new List<GameObject>();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		public List<Component> componentes = new List<Component>();

		public GameObject(string name = "")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			escena.Add(this);
		}

		// A prefab or an asset: an object that is not in the scene.
		public static GameObject Prefab(string name)
		{
			var g = new GameObject(name);
			escena.Remove(g);
			return g;
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) => activeSelf = value;
		public static GameObject Find(string name) => escena.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		public T GetComponent<T>() => componentes.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			componentes.Add(c);
			return c;
		}

		// Calls the method on every script of the object; inactive objects get no messages.
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!activeInHierarchy)
				return;
			var recibido = false;
			foreach (var s in componentes.OfType<MonoBehaviour>().ToList())
				recibido |= Engine.Llama(s, methodName, value);
			if (!recibido && options == SendMessageOptions.RequireReceiver)
				Console.WriteLine($"SendMessage {methodName} has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Component GetComponent(string type) => gameObject.componentes.FirstOrDefault(c => c.GetType().Name == type);
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal Component Copia(GameObject g)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = g;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool iniciado;
		public void StartCoroutine(IEnumerator routine) => Engine.Sigue(this, routine);
		public static void print(object message) => Console.WriteLine(message);
	}

	// Positions only add up through the parents; rotations are each object's own.
	public class Transform : Component
	{
		Transform padre;
		readonly List<Transform> hijos = new List<Transform>();
		Vector3 angulos;
		public Vector3 localPosition;

		public Vector3 position
		{
			get => padre == null ? localPosition : padre.position + localPosition;
			set => localPosition = padre == null ? value : value - padre.position;
		}

		public Vector3 eulerAngles
		{
			get => angulos;
			set => angulos = new Vector3(Grados(value.x), Grados(value.y), Grados(value.z));
		}

		static float Grados(float g) => (g % 360 + 360) % 360;
		public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles = angulos + new Vector3(xAngle, yAngle, zAngle);

		// The world position is kept.
		public Transform parent
		{
			get => padre;
			set
			{
				var p = position;
				padre?.hijos.Remove(this);
				padre = value;
				padre?.hijos.Add(this);
				position = p;
			}
		}

		public int childCount => hijos.Count;
		public Transform GetChild(int index) => hijos[index];
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
	}

	public struct Quaternion
	{
		/// <summary>
		/// default has all four components zero, whereas Unity's identity has w equal to one.
		/// </summary>
		public static Quaternion identity => default;
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
		public static int RoundToInt(float f) => (int)Math.Round(f);
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public static class Random
	{
		static System.Random azar = new System.Random();
		public static void InitState(int seed) => azar = new System.Random(seed);
		public static int Range(int minInclusive, int maxExclusive) => azar.Next(minInclusive, maxExclusive);
		/// <summary>
		/// NextDouble stays below one, so the maximum is never returned, while Unity's float Range
		/// can return it.
		/// </summary>
		public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)azar.NextDouble() * (maxInclusive - minInclusive);
	}

	public static class Time
	{
		/// <summary>
		/// A fixed step per frame, unlike Unity's measured frame time; Engine.Frame adds it to
		/// time.
		/// </summary>
		public static float deltaTime = 0.125f;
		public static float time;
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	// Kept for the run.
	public static class PlayerPrefs
	{
		public static Dictionary<string, object> valores = new Dictionary<string, object>();
		public static int GetInt(string key) => valores.GetValueOrDefault(key) is int v ? v : 0;
		public static void SetInt(string key, int value) => valores[key] = value;
		public static float GetFloat(string key) => valores.GetValueOrDefault(key) is float v ? v : 0;
		public static void SetFloat(string key, float value) => valores[key] = value;
	}

	public static class Application
	{
		public static bool cerrada;
		public static void Quit() => cerrada = true;
	}

	// The project holds no art: each load is a blank placeholder named after its path.
	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance) => GameObject.Prefab(path);
	}

	public class Animator : Component
	{
		public string estado;
		public void Play(string stateName) => estado = stateName;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public List<AudioClip> sonando = new List<AudioClip>();
		public void PlayOneShot(AudioClip clip) => sonando.Add(clip);
		public void Stop() => sonando.Clear();
	}

	// Keeps the force; there is no physics.
	public class Rigidbody : Component
	{
		public Vector3 fuerza;
		public void AddForce(Vector3 force) => fuerza += force;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Collider2D : Component
	{
	}

	// The frame step that Unity runs: Start before a script's first Update, Update, the coroutines
	// whose wait has passed, then what was destroyed.
	public static class Engine
	{
		static List<(MonoBehaviour quien, IEnumerator rutina, float hasta)> rutinas = new List<(MonoBehaviour, IEnumerator, float)>();
		internal static List<(GameObject objeto, float hasta)> porDestruir = new List<(GameObject, float)>();

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			foreach (var s in Scripts())
				if (Activo(s) && !s.iniciado)
				{
					s.iniciado = true;
					// The return value is dropped, so a Start written as a coroutine runs none of
					// its body, while Unity runs it as a coroutine.
					Llama(s, "Start", null);
				}
			foreach (var s in Scripts())
				if (Activo(s) && s.iniciado)
					Llama(s, "Update", null);
			var pendientes = rutinas;
			rutinas = new List<(MonoBehaviour, IEnumerator, float)>();
			foreach (var r in pendientes)
				if (GameObject.escena.Contains(r.quien.gameObject))
				{
					if (Time.time >= r.hasta)
						Sigue(r.quien, r.rutina);
					else
						rutinas.Add(r);
				}
			foreach (var d in porDestruir.Where(d => Time.time >= d.hasta).ToList())
			{
				porDestruir.Remove(d);
				Quita(d.objeto);
			}
		}

		static List<MonoBehaviour> Scripts() => GameObject.escena.SelectMany(g => g.componentes.OfType<MonoBehaviour>()).ToList();
		static bool Activo(MonoBehaviour s) => GameObject.escena.Contains(s.gameObject) && s.gameObject.activeInHierarchy;

		static void Quita(GameObject g)
		{
			for (int i = g.transform.childCount - 1; i >= 0; i--)
				Quita(g.transform.GetChild(i).gameObject);
			g.transform.parent = null;
			GameObject.escena.Remove(g);
		}

		internal static void Sigue(MonoBehaviour quien, IEnumerator rutina)
		{
			if (rutina.MoveNext())
				rutinas.Add((quien, rutina, Time.time + ((rutina.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal static bool Llama(MonoBehaviour s, string nombre, object valor)
		{
			var m = s.GetType().GetMethod(nombre, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters().Length > 1)
				return false;
			m.Invoke(s, m.GetParameters().Length == 0 ? null : new[] { valor });
			return true;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Button : Component
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Registered by the host, as Unity's build settings list them.
		public static Dictionary<string, Action> escenas = new Dictionary<string, Action>();
		public static string actual;

		// Clears the current scene and builds the named one.
		public static void LoadScene(string sceneName)
		{
			if (!escenas.ContainsKey(sceneName))
			{
				Console.WriteLine($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
				return;
			}
			// The old scene is dropped and the new one built at once, while Unity completes a load
			// only in a later frame.
			GameObject.escena = new List<GameObject>();
			actual = sceneName;
			escenas[sceneName]();
		}
	}
}

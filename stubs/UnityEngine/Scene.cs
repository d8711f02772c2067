// A plain stand-in for the Unity engine, not the engine: the scene, its objects and their components.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static implicit operator bool(Object o)
		{
			// Only a null check here. Unity's conversion is also false for an object that has been
			// destroyed.
			return o != null;
		}

		public static Object Instantiate(Object original)
		{
			// Copies only a GameObject and keeps its name, while Unity's Instantiate copies any
			// Object and names the copy with "(Clone)" appended.
			return ((GameObject)original).Copy();
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> s_Scene = new List<GameObject>();

		List<Component> m_Components = new List<Component>();

		public string tag = "Untagged";
		public bool active = true;
		public Transform transform;

		public GameObject()
		{
			name = "New Game Object";
			transform = AddComponent<Transform>();
			s_Scene.Add(this);
		}

		internal List<Component> components { get { return m_Components; } }

		public Light light { get { return GetComponent<Light>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			m_Components.Add(c);
			// Awake is sent even when the object is inactive, whereas Unity waits until the object
			// becomes active.
			PlayerLoop.Send(c, "Awake");
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in m_Components)
			{
				if (c is T)
					return (T)c;
			}
			return null;
		}

		/// <summary>
		/// Active objects in the scene only.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in s_Scene)
			{
				if (go.active && go.name == name)
					return go;
			}
			return null;
		}

		internal GameObject Copy()
		{
			GameObject go = (GameObject)MemberwiseClone();
			go.m_Components = new List<Component>();
			foreach (Component c in m_Components)
			{
				Component copy = c.Copy();
				copy.gameObject = go;
				go.m_Components.Add(copy);
				if (copy is Transform)
					go.transform = (Transform)copy;
			}
			s_Scene.Add(go);
			foreach (Component c in go.m_Components)
				PlayerLoop.Send(c, "Awake");
			return go;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_Started;
	}

	public class Light : Behaviour
	{
		public LightType type;
		public float range = 10;
		public float intensity = 1;
		public Color color = Color.white;
	}

	public enum LightType
	{
		Directional
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		/// <summary>
		/// Each copy gets its own material, so one object's tint is not another's.
		/// </summary>
		internal override Component Copy()
		{
			Renderer r = (Renderer)base.Copy();
			r.material = new Material();
			r.material.color = material.color;
			r.material.mainTexture = material.mainTexture;
			return r;
		}
	}

	public class SphereCollider : Component
	{
		public float radius = 0.5f;
	}

	public class TextMesh : Component
	{
	}

	public static class Resources
	{
		static Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();

		public static Object Load(string name)
		{
			Object asset;
			s_Assets.TryGetValue(name, out asset);
			return asset;
		}

		/// <summary>
		/// The stand-in's own: registers a prefab or texture under its name. A prefab leaves the scene.
		/// </summary>
		public static void Register(string name, Object asset)
		{
			GameObject.s_Scene.Remove(asset as GameObject);
			s_Assets[name] = asset;
		}

		internal static void Clear()
		{
			s_Assets.Clear();
		}
	}
}

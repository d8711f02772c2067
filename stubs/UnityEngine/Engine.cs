// A plain stand-in for the Unity engine, not the engine: the screen, the camera, input, physics,
// the log and the player loop that runs the scripts.
using System;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Resolution
	{
		public int width;
		public int height;
	}

	public static class Screen
	{
		public static Resolution currentResolution
		{
			get
			{
				Resolution r;
				r.width = 1024;
				r.height = 768;
				return r;
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Time
	{
		public static readonly float deltaTime = 1f / 60;
	}

	/// <summary>
	/// The state set for the current frame; the player loop clears keys and axes after each frame.
	/// </summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static HashSet<string> keys = new HashSet<string>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool[] buttons = new bool[3];

		internal static bool[] s_LastFrame = new bool[3];

		public static bool GetKey(string name) { return keys.Contains(name); }
		public static bool GetMouseButton(int button) { return buttons[button]; }
		public static bool GetMouseButtonUp(int button) { return s_LastFrame[button] && !buttons[button]; }
		internal static bool GetMouseButtonDown(int button) { return !s_LastFrame[button] && buttons[button]; }

		public static float GetAxis(string name)
		{
			float value;
			axes.TryGetValue(name, out value);
			return value;
		}
	}

	/// <summary>
	/// One perspective projection, 60 degrees high, over the whole screen.
	/// </summary>
	public class Camera : Behaviour
	{
		static readonly float s_Tan = (float)Math.Tan(30 * Math.PI / 180);

		/// <summary>
		/// The enabled camera on the active object tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.s_Scene)
				{
					Camera c = go.active && go.tag == "MainCamera" ? go.GetComponent<Camera>() : null;
					if (c && c.enabled)
						return c;
				}
				return null;
			}
		}

		static float Aspect { get { return (float)Screen.currentResolution.width / Screen.currentResolution.height; } }

		/// <summary>
		/// x and y from 0 to 1 across the view, z the distance in front of the camera.
		/// </summary>
		public Vector3 WorldToViewportPoint(Vector3 point)
		{
			Vector3 v = transform.InverseTransformDirection(point - transform.position);
			return new Vector3(0.5f + v.x / (v.z * s_Tan * Aspect) / 2, 0.5f + v.y / (v.z * s_Tan) / 2, v.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			Vector3 v = WorldToViewportPoint(point);
			return new Vector3(v.x * Screen.currentResolution.width, v.y * Screen.currentResolution.height, v.z);
		}

		public Ray ScreenPointToRay(Vector3 point)
		{
			float x = (point.x / Screen.currentResolution.width - 0.5f) * 2 * s_Tan * Aspect;
			float y = (point.y / Screen.currentResolution.height - 0.5f) * 2 * s_Tan;
			return new Ray(transform.position, transform.TransformDirection(new Vector3(x, y, 1)));
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = Vector3.From(N.Vector3.Normalize(direction.N));
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest sphere collider, its radius times its object's scale, in front of the ray.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject go in GameObject.s_Scene)
			{
				SphereCollider sc = go.GetComponent<SphereCollider>();
				if (!go.active || !sc)
					continue;
				float r = sc.radius * go.transform.localScale.x;
				N.Vector3 o = (ray.origin - go.transform.position).N;
				float b = N.Vector3.Dot(o, ray.direction.N);
				float disc = b * b - (o.LengthSquared() - r * r);
				float t = -b - (float)Math.Sqrt(disc);
				if (disc >= 0 && t >= 0 && t < nearest)
				{
					nearest = t;
					hit.transform = go.transform;
				}
			}
			return hit.transform;
		}
	}

	public class GUIElement : Behaviour
	{
	}

	/// <summary>
	/// A label placed by its object's position in viewport coordinates, its top left corner there.
	/// </summary>
	public class GUIText : GUIElement
	{
		internal const int CharWidth = 8, LineHeight = 16;

		public string text = string.Empty;
	}

	public class GUILayer : Behaviour
	{
		/// <summary>
		/// The label whose text covers that screen point, else null.
		/// </summary>
		public GUIElement HitTest(Vector3 point)
		{
			foreach (GameObject go in GameObject.s_Scene)
			{
				GUIText t = go.guiText;
				if (!go.active || !t || t.text.Length == 0)
					continue;
				float x = go.transform.position.x * Screen.currentResolution.width;
				float y = go.transform.position.y * Screen.currentResolution.height;
				if (point.x >= x && point.x < x + t.text.Length * GUIText.CharWidth && point.y <= y && point.y > y - GUIText.LineHeight)
					return t;
			}
			return null;
		}
	}

	/// <summary>
	/// The stand-in's own: the engine's frame, run by whoever plays the game.
	/// </summary>
	public static class PlayerLoop
	{
		static Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
		static GameObject s_Pressed;

		/// <summary>
		/// Start (once) and Update on each script of an active object, then the mouse, LateUpdate and OnGUI.
		/// </summary>
		public static void RunFrame()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in GameObject.s_Scene)
			{
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour)
						scripts.Add((MonoBehaviour)c);
				}
			}
			foreach (MonoBehaviour s in scripts)
			{
				if (Runs(s) && !s.m_Started)
				{
					s.m_Started = true;
					Send(s, "Start");
				}
				if (Runs(s))
					Send(s, "Update");
			}
			RaycastHit hit;
			if (Input.GetMouseButtonDown(0) && Camera.main && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
			{
				s_Pressed = hit.transform.gameObject;
				SendAll(s_Pressed, "OnMouseDown");
			}
			if (Input.GetMouseButtonUp(0) && s_Pressed)
			{
				SendAll(s_Pressed, "OnMouseUp");
				s_Pressed = null;
			}
			foreach (MonoBehaviour s in scripts)
			{
				if (Runs(s))
					Send(s, "LateUpdate");
			}
			// One pass takes the press, as the engine's input event; the second draws what follows.
			for (int pass = 0; pass < 2; pass++)
			{
				GUI.drawn.Clear();
				foreach (MonoBehaviour s in scripts)
				{
					if (Runs(s))
						Send(s, "OnGUI");
				}
				GUI.press = null;
			}
			Input.keys.Clear();
			Input.axes.Clear();
			Array.Copy(Input.buttons, Input.s_LastFrame, Input.buttons.Length);
		}

		/// <summary>
		/// Empties the scene, the registered assets, the input and the GUI.
		/// </summary>
		public static void Clear()
		{
			GameObject.s_Scene.Clear();
			Resources.Clear();
			Input.keys.Clear();
			Input.axes.Clear();
			Array.Clear(Input.buttons);
			Array.Clear(Input.s_LastFrame);
			GUI.drawn.Clear();
			GUI.press = null;
			s_Pressed = null;
		}

		static bool Runs(MonoBehaviour s)
		{
			return s.enabled && s.gameObject.active;
		}

		static void SendAll(GameObject go, string method)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour && Runs((MonoBehaviour)c))
					Send(c, method);
			}
		}

		/// <summary>
		/// Calls a script's own method of that name, private or not, as the engine does.
		/// </summary>
		internal static void Send(Component c, string method)
		{
			if (!(c is MonoBehaviour))
				return;
			string key = c.GetType().FullName + "." + method;
			MethodInfo m;
			if (!s_Methods.TryGetValue(key, out m))
			{
				m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				s_Methods[key] = m;
			}
			if (m != null)
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}

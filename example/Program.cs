using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part of starting the game: builds the scene that the game's scripts look up,
/// then drives the stand-in's player loop with the commands typed on standard input.
/// </summary>
public static class Program
{
	static string[] m_Textures = new string[]
	{
		"gasgiant", "uninhabitable", "polluted", "barren", "desert", "tundra", "ocean", "swamp", "terran", "gaia"
	};

	public static void Main()
	{
		BuildScene();
		PlayerLoop.RunFrame();
		string line;
		while ((line = Console.ReadLine()) != null && Command(line))
		{
		}
	}

	/// <summary>
	/// The game's scene: its camera, GUI, labels and spots, and the prefabs and textures it loads.
	/// </summary>
	public static void BuildScene()
	{
		PlayerLoop.Clear();

		GameObject cam = new GameObject();
		cam.name = "Main Camera";
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<GUILayer>();
		cam.AddComponent<InitCamera>();

		GameObject gui = new GameObject();
		gui.name = "guiCamera";
		GuiCamera gc = gui.AddComponent<GuiCamera>();
		gc.guiSkin = new GUISkin();
		gc.guiAlt = new GUISkin();

		for (int i = 1; i <= 5; i++)
		{
			GameObject label = new GameObject();
			label.name = "Label" + i;
			label.AddComponent<GUIText>();
			label.AddComponent<NameOrbit>();

			GameObject spot = new GameObject();
			spot.name = "Spot" + i;
			spot.AddComponent<SpotOrbit>();
		}

		GameObject heat = new GameObject();
		heat.AddComponent<Light>();
		Resources.Register("Heatlight", heat);

		GameObject star = new GameObject();
		star.AddComponent<SphereCollider>();
		star.AddComponent<Renderer>();
		star.AddComponent<PlanetOrbit>();
		Resources.Register("star", star);

		// Blank placeholders for the planets' art.
		foreach (string name in m_Textures)
		{
			Texture texture = new Texture();
			texture.name = name;
			Resources.Register(name, texture);
		}
	}

	/// <summary>
	/// Runs one typed command; false for quit.
	/// </summary>
	public static bool Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "wait";
		string rest = words.Length > 1 ? words[1].Trim() : "1";
		string[] args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (verb)
		{
			case "wait":
				for (int i = int.Parse(rest); i > 0; i--)
					PlayerLoop.RunFrame();
				break;
			case "key":
				Input.keys.Add(rest);
				PlayerLoop.RunFrame();
				break;
			case "scroll":
				Input.axes["Mouse ScrollWheel"] = Number(rest);
				PlayerLoop.RunFrame();
				break;
			case "vertical":
				Input.axes["Vertical"] = Number(rest);
				PlayerLoop.RunFrame();
				break;
			case "drag":
				Input.axes["Mouse X"] = Number(args[0]);
				Input.axes["Mouse Y"] = Number(args[1]);
				Click(1);
				break;
			case "click":
				GameObject go = GameObject.Find(rest);
				if (!go)
				{
					Console.WriteLine("no object " + rest);
					break;
				}
				Input.mousePosition = Camera.main.WorldToScreenPoint(go.transform.position);
				Click(0);
				break;
			case "press":
				GUI.press = rest;
				PlayerLoop.RunFrame();
				break;
			case "show":
				Show();
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
		return true;
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The button held for one frame, then released in the next.
	/// </summary>
	static void Click(int button)
	{
		Input.buttons[button] = true;
		PlayerLoop.RunFrame();
		Input.buttons[button] = false;
		PlayerLoop.RunFrame();
	}

	/// <summary>
	/// Prints what the screen holds: the camera, the labels, the planets in view and the GUI.
	/// </summary>
	static void Show()
	{
		Camera cam = Camera.main;
		Resolution screen = Screen.currentResolution;
		Console.WriteLine("camera at " + cam.transform.position);
		for (int i = 1; i <= 5; i++)
		{
			GameObject label = GameObject.Find("Label" + i);
			Vector3 p = label.transform.position;
			if (label.guiText.text.Length > 0)
				Console.WriteLine(label.name + " \"" + label.guiText.text + "\" at " + new Vector3(p.x * screen.width, p.y * screen.height, 0));
		}
		Galaxy galaxy = cam.GetComponent<InitCamera>().galaxy;
		for (int i = 0; galaxy != null && i < galaxy.Solars.Count; i++)
		{
			foreach (Planet planet in galaxy.Solars[i].Planets)
			{
				// In view: in front of the camera, within its far plane of 1000 and on the screen.
				Vector3 p = cam.WorldToScreenPoint(planet.Star.transform.position);
				if (p.z > 0 && p.z < 1000 && p.x >= 0 && p.x < screen.width && p.y >= 0 && p.y < screen.height)
					Console.WriteLine("planet " + planet.Star.name + " \"" + planet.PlanetName + "\" at " + p + " " + planet.Star.renderer.material.color);
			}
		}
		foreach (string drawn in GUI.drawn)
			Console.WriteLine("gui " + drawn);
	}
}

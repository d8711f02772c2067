/*
 * Builds and controls the scene objects for star systems. VisualImplStars creates, per system, a
 * directional light, a heat light coloured by the star's heat, and a scaled, textured object for
 * each planet; it links each planet to those objects and leaves its orbit paused.
 * RunStopStarSystem later starts or stops one system's planets and points the scene's Label and
 * Spot objects at them, so it needs planet.Star set by VisualImplStars first. GetOrbitVector gives
 * a planet's starting position, and FindNextStarSystem steps through the galaxy's list with
 * wraparound.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class VisualMisc : MonoBehaviour
	{
		// Use this for initialization
		void Awake ()
		{
		
		}
		void Start ()
		{
		}
		
		// Update is called once per frame
		void Update ()
		{
		}

		/// <summary>
		/// Wraps a single system in a list so both overloads share one path.
		/// </summary>
		public static List<GameObject> VisualImplStars(StarSystem star)
		{		
			List<StarSystem> list = new List<StarSystem>();
			list.Add(star);
			return VisualImplStars(list);
		}
		
		public static List<GameObject> VisualImplStars(List<StarSystem> solars)
		{
			List<GameObject>	glist = new List<GameObject>();
			Resolution res = Screen.currentResolution;
			
			// Only widths 800, 1024 and 1280 give ls a nonzero value; any other width leaves
			// Galaxy.ScreenRes unchanged.
			double ls = 0;
			if(res.width > 0)
			{
				switch(res.width)
				{
				case 800:		// low )  // 800 x 600
					ls = .18;
					break;
				case 1024:		// medium )  // 1024 x 768
					ls = .15;
					break;
				case 1280:		// high )  // 1280 x 1024
					ls = .12;
					break;
				}
			}
			
			if(ls > 0)
			{
				Galaxy.ScreenRes = res.width;
			}
          
			foreach (StarSystem sol in solars)
			{
				Vector3 vect = new Vector3(sol.Location.X, sol.Location.Y, sol.Location.Z);
	            GameObject go = new GameObject();
				go.AddComponent<Light>();
				
				if (null == go)
				{
					Debug.Log("light failed to load!");
					return glist;
				}
					
				// D3 pads the ID to three digits, e.g. StarID 7 gives Light007.
				go.name = "Light"+sol.StarID.ToString("D3");
				go.transform.position = vect;
				go.light.type = LightType.Directional;
				go.tag="Sunlight";
				go.light.range = 10;
				go.light.intensity = .8f;
				
				// Heat light from the Heatlight resource; it becomes each planet's PlanetOrbit
				// sun, so its activation follows camera distance.
				GameObject hgo = (GameObject)Instantiate(Resources.Load("Heatlight"));
				hgo.name = "Heat"+sol.StarID.ToString("D3");
				hgo.transform.position = vect;
				hgo.light.type = LightType.Directional;
				hgo.tag="Heatlight";
				hgo.light.range = 0;
				hgo.light.intensity = 1;
				// Brown and Orange are built by adding colour components; any heat not listed
				// falls back to magenta.
				switch(sol.Heat)
				{
				case StarSystem.SolarHeat.Grey:
					hgo.light.color = Color.grey;
					break;
				case StarSystem.SolarHeat.Brown:
					hgo.light.color = Color.yellow + Color.red + Color.grey;
					break;
				case StarSystem.SolarHeat.White:
					hgo.light.color = Color.white;
					break;
				case StarSystem.SolarHeat.Green:
					hgo.light.color = Color.green;
					break;
				case StarSystem.SolarHeat.Blue:
					hgo.light.color = Color.blue;
					break;
				case StarSystem.SolarHeat.Yellow:
					hgo.light.color = Color.yellow;
					break;
				case StarSystem.SolarHeat.Orange:
					hgo.light.color = Color.yellow + Color.red;
					break;
				case StarSystem.SolarHeat.Purple:
					hgo.light.color = Color.red + Color.blue;
					break;
				case StarSystem.SolarHeat.Red:
					hgo.light.color = Color.red;
					break;
				default:
					hgo.light.color = Color.magenta;
					break;
				}

				foreach (Planet planet in sol.Planets)
				{
					// Start point on the +X side of the star at the orbit's radius; the
					// RotateAround at the end of the loop turns it to a random place on that ring.
					Vector3 orbitVector = GetOrbitVector(sol.Location, planet.Orbit, (Utility.RandomDouble() * Math.PI * 2));					
					GameObject go2 = (GameObject)Instantiate(Resources.Load("star"));
					go2.transform.position = orbitVector;
					go2.name = planet.PlanetID;
					
					go2.tag="Planet";
					// Giants are fixed at 1.25; others grow 0.15 per Size step, e.g. a Size value
					// of 2 gives 0.8.
					double ps = planet.Giant ? 1.25 : .5+(((int)planet.Size)*.15);
					go2.transform.localScale = new Vector3((float)ps, (float)ps, (float)ps);
					SphereCollider sc = go2.GetComponent<SphereCollider>();
					// Planets scaled below 1 still get a collider radius of 1.
					sc.radius = ps > 1 ? (float)ps : 1;
					
					// Climates not listed keep the prefab's texture; uninhabitable giants use the
					// gas giant texture instead.
					switch(planet.Climate)
					{
					case Planet.PlanetClimate.Uninhabitable:
						go2.renderer.material.mainTexture = planet.Giant ? (Texture)Resources.Load("gasgiant") : (Texture)Resources.Load("uninhabitable");
						break;
					case Planet.PlanetClimate.Polluted:
						go2.renderer.material.mainTexture = (Texture)Resources.Load("polluted");
						break;
					case Planet.PlanetClimate.Barren:
						go2.renderer.material.mainTexture = (Texture)Resources.Load("barren");
						break;
					case Planet.PlanetClimate.Desert:
						go2.renderer.material.mainTexture = (Texture)Resources.Load("desert");
						break;
					case Planet.PlanetClimate.Tundra:
						go2.renderer.material.mainTexture = (Texture)Resources.Load("tundra");
						break;
					case Planet.PlanetClimate.Ocean:
						go2.renderer.material.mainTexture = (Texture)Resources.Load("ocean");
						break;
					case Planet.PlanetClimate.Swamp:
						go2.renderer.material.mainTexture = (Texture)Resources.Load("swamp");
						break;
					case Planet.PlanetClimate.Terran:
						go2.renderer.material.mainTexture = (Texture)Resources.Load("terran");
						break;
					case Planet.PlanetClimate.Gaia:
						go2.renderer.material.mainTexture = (Texture)Resources.Load("gaia");
						break;
					}
					
					// The planet keeps its object and the plain light, while PlanetOrbit.sun gets
					// the heat light.
					planet.Star = go2;
					planet.Sun = go;
					
					PlanetOrbit po1 = go2.GetComponent<PlanetOrbit>();
					po1.sun = hgo;
					po1.speed = (float)planet.Speed;
					// Planets start paused until RunStopStarSystem is called with true.
					po1.toRun = false;			// default setting..
					planet.RunOrbit = false;
					
					// Random start angle around the star's vertical axis.
					go2.transform.RotateAround(vect, Vector3.up, Utility.Random(359));
				}
			
				// The returned list and sol.Sunlight hold only the plain directional light of each
				// system.
				glist.Add(go);
				sol.Sunlight = go;
			}
			return glist;
		}

		public static Vector3 GetOrbitVector(Point3D point, int orbit, double angle)
		{
			// Radius grows 1.5 per orbit from 0.5, e.g. orbit 2 gives 3.5 units along +X.
			double startarc = .5;
			double ps = 1.5;
			double distance = startarc + (orbit*ps);
			
			Double x = point.X + distance;
			Double y = point.Y;
			Double z = point.Z;
			
			return new Vector3((float)x, (float)y, (float)z);
		}
		
		public static bool RunStopStarSystem(StarSystem star, bool flag)
		{
			PlanetOrbit po2 = null;
			GameObject go = null;
			string name = string.Empty;
			// Clears Label1 to Label5; GameObject.Find returns null for a missing name, so each
			// label must exist in the scene.
			for (int i = 0; i < 5; i++)
			{
				name = "Label" + (i + 1).ToString();
				go = GameObject.Find(name);
				go.guiText.text = string.Empty;
			}
				
			foreach (Planet planet in star.Planets)
			{
				po2 = planet.Star.GetComponent<PlanetOrbit>();
				// flag sets both the planet's record and its component, and speed is re-read from
				// the planet each call.
				planet.RunOrbit = flag;
				po2.speed = (float)planet.Speed;
				po2.toRun = planet.RunOrbit;

				// Giants get no name label, but every planet gets the Spot object matched to its
				// orbit number.
				if (!planet.Giant)
				{
					name = "Label" + planet.Orbit.ToString();
					go = GameObject.Find(name);
					GUIText gui = go.guiText;
					
					gui.text = planet.PlanetName;
					NameOrbit no = gui.GetComponent<NameOrbit>();
					no.target = planet.Star.transform;
				}

				name = "Spot" + planet.Orbit.ToString();
				go = GameObject.Find(name);
				SpotOrbit so = go.GetComponent<SpotOrbit>();
				so.target = planet.Star.transform;
			}
				
			// The result is always true.
			return true;
		}
		
		
		/// <summary>
		/// Returns the system offset positions from star in galaxy.Solars, wrapping once around
		/// either end.
		/// </summary>
		public static StarSystem FindNextStarSystem(Galaxy galaxy, StarSystem star, int offset)
		{
			int i = 0;
			int n = 0;
			foreach (StarSystem solar in galaxy.Solars)
			{			
				// A Location match sets n; before any match n stays 0, so if no system matches,
				// the first system is returned.
				if(solar.Location == star.Location)
				{
					n = i + offset;
				}
				
				// Wraps by one list length only; e.g. Count 5, match at index 4 and offset 1 give
				// 5, wrapped to 0. An offset that stays out of range after one wrap returns star.
				if(n < 0)
				{
					n += galaxy.Solars.Count;
					if(n < 0) return star;
				}
				else if(n >= galaxy.Solars.Count)
				{
					n -= galaxy.Solars.Count;
					if(n >= galaxy.Solars.Count) return star;
				}				
				i++;
			}
			// An empty list leaves n at 0, which is out of range, so star is returned.
			if(n >= 0 && n < galaxy.Solars.Count) return galaxy.Solars[n];
			return star;
		}
	}

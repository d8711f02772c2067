/*
 * Each test rebuilds the example's scene with Program.BuildScene, and Start then runs 1000 frames
 * so that the galaxy, the labels and the camera's glide have settled. The test then drives
 * Program.Command, as a player would, and checks the game's state, GUI.drawn and the captured
 * console output. The scene, assets, input and GUI are static and are emptied by the Clear that
 * BuildScene calls first. Their state is shared, so these tests rely on xUnit running the tests of
 * one class one after another.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs of the game as a player runs them: the example's scene, driven by its commands.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Returns the camera's InitCamera script. The 1000 frames are about 16.7 seconds at the stub's
	/// fixed deltaTime of 1/60, long enough for the tests' first checks that follow to be off.
	/// </summary>
	static InitCamera Start()
	{
		Program.BuildScene();
		Program.Command("wait 1000");
		return GameObject.Find("Main Camera").GetComponent<InitCamera>();
	}

	/// <summary>
	/// Distance in the x-z plane only, so a change of height does not alter the orbit radius being
	/// checked.
	/// </summary>
	static float Horizontal(Vector3 v)
	{
		return (float)Math.Sqrt(v.x * v.x + v.z * v.z);
	}

	/// <summary>
	/// Only planets of the current system may have toRun set. LabelN must hold the name of the
	/// non-giant planet in orbit N of that system, or "" when there is none.
	/// </summary>
	static void AssertShowing(InitCamera game)
	{
		foreach (StarSystem star in game.galaxy.Solars)
		{
			foreach (Planet planet in star.Planets)
				Assert.Equal(star == game.starsystem, planet.Star.GetComponent<PlanetOrbit>().toRun);
		}
		for (int orbit = 1; orbit <= 5; orbit++)
		{
			Planet rocky = game.starsystem.Planets.FirstOrDefault(p => p.Orbit == orbit && !p.Giant);
			Assert.Equal(rocky == null ? "" : rocky.PlanetName, GameObject.Find("Label" + orbit).guiText.text);
		}
	}

	[Fact]
	public void StartShowsTheHomeSystemOrbitingAndSettlesTheCamera()
	{
		InitCamera game = Start();

		Assert.Equal(60, game.galaxy.Solars.Count);
		// The status file has one line for each planet in the galaxy and one line more.
		Assert.Equal(game.galaxy.Solars.Sum(s => s.Planets.Count) + 1, File.ReadAllLines("Saves/status.txt").Length);
		Assert.Contains(game.starsystem.Location, game.galaxy.Homes);
		AssertShowing(game);
		Assert.False(game.follow);
		Vector3 offset = game.transform.position - game.target.position;
		// The settled camera is 6.25 units from its target across the ground and about 1 unit
		// above it.
		Assert.Equal(6.25f, Horizontal(offset), 2);
		Assert.InRange(offset.y, 0.99f, 1.01f);

		Planet planet = game.starsystem.Planets.First(p => !p.Giant);
		Vector3 before = planet.Star.transform.position;
		Program.Command("wait 1");
		Assert.NotEqual(before, planet.Star.transform.position);
		// The label followed the planet in Update, before the planet moved on in LateUpdate.
		Vector3 label = GameObject.Find("Label" + planet.Orbit).transform.position;
		Vector3 point = Camera.main.WorldToViewportPoint(before);
		Assert.Equal(point.x, label.x, 2);
		Assert.Equal(point.y, label.y, 2);
	}

	[Fact]
	public void ArrowKeysGlideToTheNextAndPreviousSystem()
	{
		InitCamera game = Start();
		StarSystem home = game.starsystem;
		int i = game.galaxy.Solars.IndexOf(home);

		Program.Command("key right");

		// The modulo wraps the step from the last of the 60 systems back to the first.
		Assert.Same(game.galaxy.Solars[(i + 1) % 60], game.starsystem);
		Assert.True(game.follow);
		AssertShowing(game);
		Program.Command("wait 1000");
		Assert.False(game.follow);
		Assert.Equal(6.25f, Horizontal(game.transform.position - game.starsystem.Sunlight.transform.position), 2);

		Program.Command("key left");
		Program.Command("wait 1000");
		Assert.Same(home, game.starsystem);
		AssertShowing(game);
		Assert.False(game.follow);
	}

	[Fact]
	public void ZoomStaysWithinItsBoundsAndDragCirclesTheStar()
	{
		InitCamera game = Start();
		Vector3 star = game.target.position, settled = game.transform.position;
		Vector3 forward = (star - settled) / (float)Math.Sqrt(Dot(star - settled, star - settled));

		Program.Command("scroll 0.1");
		Program.Command("vertical -1");
		// Measured along the settled view direction: after one scroll of 0.1 and one frame of
		// Vertical -1, the camera is 0.75 nearer the star.
		Assert.Equal(0.75f, Dot(game.transform.position - settled, forward), 3);

		for (int k = 0; k < 20; k++)
			Program.Command("scroll 0.1");
		// Twenty more scrolls reach nearZoom, and one more leaves the camera where it was, so the
		// zoom is clamped at that end.
		Assert.Equal(game.nearZoom, game.currentZ);
		Vector3 nearest = game.transform.position;
		Program.Command("scroll 0.1");
		Assert.Equal(nearest, game.transform.position);

		for (int k = 0; k < 40; k++)
			Program.Command("scroll -0.1");
		Assert.Equal(game.farZoom, game.currentZ);
		// At farZoom the camera is 14 to 16 units back from its settled point, and Vertical -1 no
		// longer moves it.
		Assert.InRange(Dot(game.transform.position - settled, forward), -16f, -14f);
		Vector3 farthest = game.transform.position;
		Program.Command("vertical -1");
		Assert.Equal(farthest, game.transform.position);

		Vector3 before = game.transform.position - star;
		// Sets Mouse X 2 and Mouse Y 1, then holds button 1 for one frame and releases it in the
		// next.
		Program.Command("drag 2 1");
		Vector3 after = game.transform.position - star;
		Assert.Equal(Horizontal(before), Horizontal(after), 2);
		double turned = (Math.Atan2(after.x, after.z) - Math.Atan2(before.x, before.z)) * 180 / Math.PI;
		// The atan2 difference lies between -360 and 360, so adding 360 and taking the remainder
		// maps it into 0 to 360. A turn that crosses the ±180 seam still compares equal to 30.
		Assert.Equal(30, (turned + 360) % 360, 1);
		// The height starts again from where the glide settled, not from where the zoom left it.
		Assert.Equal(settled.y + 0.5f, game.transform.position.y, 2);
	}

	static float Dot(Vector3 a, Vector3 b)
	{
		return a.x * b.x + a.y * b.y + a.z * b.z;
	}

	[Fact]
	public void TechnologyWindowQueuesAtMostThreePicksAndGivesBackTheZoom()
	{
		InitCamera game = Start();

		// A press matches the first button whose text begins with the given words. Here it opens
		// the window, which lists every category, offers Space Scanner and does not offer Star
		// Base.
		Program.Command("press Technology");
		Assert.Contains("window: Technology List", GUI.drawn);
		Assert.All(Enum.GetNames(typeof(Technology.TechCategory)), c => Assert.Contains("label: " + c, GUI.drawn));
		Assert.Contains(GUI.drawn, d => d.StartsWith("button: Space Scanner "));
		Assert.DoesNotContain(GUI.drawn, d => d.StartsWith("button: Star Base "));
		Program.Command("scroll 0.1");
		// While the window is open, scrolling leaves currentZ at 0.
		Assert.Equal(0, game.currentZ);

		foreach (string pick in new[] { "Space Scanner", "Laser Cannon", "Laser Rifle", "Colony Base", "Biospheres" })
			Program.Command("press " + pick);
		// Five picks leave only three Next entries, in the order asserted. Laser Cannon and
		// Biospheres are not queued.
		Assert.Equal(new[] { "button: Next: Laser Rifle", "button: Next: Colony Base", "button: Next: Space Scanner" },
			GUI.drawn.Where(d => d.StartsWith("button: Next: ")));
		// Pressing by the prefix "Next: Space" removes Space Scanner from the queue, which frees a
		// place for Biospheres at the end.
		Program.Command("press Next: Space");
		Program.Command("press Biospheres");
		Assert.Equal(new[] { "button: Next: Laser Rifle", "button: Next: Colony Base", "button: Next: Biospheres" },
			GUI.drawn.Where(d => d.StartsWith("button: Next: ")));

		Program.Command("press Technology");
		Assert.DoesNotContain("window: Technology List", GUI.drawn);
		Program.Command("scroll 0.1");
		// Once the window is closed, the same scroll moves currentZ again, to 0.8.
		Assert.Equal(0.8f, game.currentZ, 3);
	}

	[Fact]
	public void ClickingAPlanetLogsItPausesItAndASecondClickResumesIt()
	{
		InitCamera game = Start();
		// A planet on the screen and in front of every other collider at its point.
		Func<Planet, bool> clickable = p =>
		{
			Vector3 s = Camera.main.WorldToScreenPoint(p.Star.transform.position);
			RaycastHit hit;
			return s.z > 0 && s.x > 0 && s.x < 1024 && s.y > 0 && s.y < 768
				&& Physics.Raycast(Camera.main.ScreenPointToRay(s), out hit) && hit.transform == p.Star.transform;
		};
		// Turns the view one step at a time, at most 24 times, until some planet of the system is
		// clickable. First then throws if none ever was.
		for (int k = 0; k < 24 && !game.starsystem.Planets.Any(clickable); k++)
			Program.Command("drag 1 0");
		Planet planet = game.starsystem.Planets.First(clickable);
		PlanetOrbit orbit = planet.Star.GetComponent<PlanetOrbit>();

		StringWriter log = new StringWriter();
		TextWriter stdout = Console.Out;
		// Console output is captured because the stub's Debug.Log writes to the console, and one
		// whole line of the log must be the planet's ID.
		Console.SetOut(log);
		Program.Command("click " + planet.PlanetID);
		Console.SetOut(stdout);

		Assert.Contains(planet.PlanetID, log.ToString().Split(Environment.NewLine));
		Assert.False(orbit.toRun);
		// A paused planet is tinted magenta with zero alpha and stays in place over the next five
		// frames.
		Assert.Equal(new Color(1, 0, 1, 0), planet.Star.renderer.material.color);
		Vector3 paused = planet.Star.transform.position;
		Program.Command("wait 5");
		Assert.Equal(paused, planet.Star.transform.position);

		Program.Command("click " + planet.PlanetID);
		Assert.True(orbit.toRun);
		// A second click restores the planet's speed and white tint.
		Assert.Equal((float)planet.Speed, orbit.speed);
		Assert.Equal(Color.white, planet.Star.renderer.material.color);
	}
}

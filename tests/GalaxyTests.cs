/*
 * Checks galaxy generation from a fresh build: star count, spacing, distance order and home
 * placement, then each planet's orbit, ID and name, then the report file's columns, and finally
 * wrap-around stepping between stars. The generation tests each call Build, while the stepping
 * test fills Solars by hand so the star order is known.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// The galaxy's statics and the stand-in's scene are shared, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GalaxyTests
{
	/// <summary>
	/// Construction leaves Solars empty, so stars exist only after InitializeStars runs with the
	/// galaxy's own star count.
	/// </summary>
	static Galaxy Build()
	{
		Galaxy galaxy = new Galaxy();
		galaxy.InitializeStars(galaxy.NumOfStarSystem);
		return galaxy;
	}

	/// <summary>
	/// Truncates the distance from the origin toward zero, e.g. (3, 4, 12) gives 13 and (1, 1, 1)
	/// gives 1, as the report's fourth column expects.
	/// </summary>
	static int Distance(Point3D p)
	{
		return (int)Math.Sqrt(Math.Pow(p.X, 2) + Math.Pow(p.Y, 2) + Math.Pow(p.Z, 2));
	}

	[Fact]
	public void GalaxyHasSpacedSystemsInDistanceOrderWithSixHomes()
	{
		Galaxy galaxy = Build();

		Assert.Equal(60, galaxy.Solars.Count);
		foreach (StarSystem a in galaxy.Solars)
		{
			foreach (StarSystem b in galaxy.Solars.Where(s => s != a))
			{
				double dx = a.Location.X - b.Location.X, dy = a.Location.Y - b.Location.Y, dz = a.Location.Z - b.Location.Z;
				// Each pair must be at least 80 apart in space and 50 apart in X-Y alone, so stars
				// that overlap when seen from above fail.
				Assert.True(Math.Sqrt(dx * dx + dy * dy + dz * dz) >= 80 && Math.Sqrt(dx * dx + dy * dy) >= 50);
			}
		}
		for (int i = 1; i < 60; i++)
			Assert.True(Distance(galaxy.Solars[i - 1].Location) <= Distance(galaxy.Solars[i].Location));

		Assert.Equal(6, galaxy.Homes.Count);
		// Homes are the locations at every tenth index from 5, in that order, and their stars'
		// heat must lie between White and Orange.
		Assert.Equal(new[] { 5, 15, 25, 35, 45, 55 }.Select(i => galaxy.Locations[i]), galaxy.Homes);
		foreach (StarSystem home in galaxy.Solars.Where(s => galaxy.Homes.Contains(s.Location)))
			Assert.InRange(home.Heat, StarSystem.SolarHeat.White, StarSystem.SolarHeat.Orange);
	}

	[Fact]
	public void PlanetsSitInOrderedOrbitsWithIdsAndNamesFromTheirStar()
	{
		Galaxy galaxy = Build();

		foreach (StarSystem star in galaxy.Solars)
		{
			Assert.Equal(star.Planets.OrderBy(p => p.Orbit).Select(p => p.Orbit), star.Planets.Select(p => p.Orbit));
			Assert.True(star.Planets.Count + star.Empty.Count <= star.NumOrbits);
			foreach (Planet planet in star.Planets)
			{
				Assert.InRange(planet.Orbit, 1, 5);
				Assert.Equal(star.StarID.ToString("D3") + planet.Orbit.ToString("D2"), planet.PlanetID);
				Assert.Equal(star.StarName + " " + (Planet.PlanetNaming)planet.Orbit, planet.PlanetName);
				if (planet.Giant)
				{
					Assert.Equal(Planet.PlanetSize.None, planet.Size);
					Assert.Equal(Planet.PlanetClimate.Uninhabitable, planet.Climate);
				}
				else
					Assert.NotEqual(Planet.PlanetSize.None, planet.Size);
			}
		}
		// Built directly with star 7, orbit 3 and a name ending in a space, the planet gets ID
		// 00703 and name Sol III.
		Planet p7 = new Planet(7, "Sol ", 3, Point3D.Zero, false, Planet.PlanetType.Normal);
		Assert.Equal("00703", p7.PlanetID);
		Assert.Equal("Sol III", p7.PlanetName);
	}

	[Fact]
	public void ReportHasAHeaderAndARowOfSixteenFieldsPerPlanet()
	{
		Galaxy galaxy = Build();

		StatusOut.SendPlanetsOut(galaxy.Solars);

		string[] lines = File.ReadAllLines("Saves/status.txt");
		Assert.Equal(galaxy.Solars.Sum(s => s.Planets.Count) + 1, lines.Length);
		// The header and every row split into exactly sixteen fields, so no value may contain a
		// bar.
		Assert.All(lines, l => Assert.Equal(16, l.Split('|').Length));
		Assert.StartsWith("StarName|Location|", lines[0]);
		StarSystem star = galaxy.Solars.First(s => s.Planets.Count > 0);
		string[] row = lines.First(l => l.StartsWith(star.StarName + "|")).Split('|');
		Assert.Equal(string.Format("({0}, {1}, {2})", star.Location.X, star.Location.Y, star.Location.Z), row[1]);
		Assert.Equal(Distance(star.Location).ToString(), row[3]);
		Assert.Equal(star.Planets[0].PlanetID, row[6]);
		// Flag columns hold the integer in binary with a 0b prefix, e.g. 5 is written 0b101.
		Assert.Equal("0b" + Convert.ToString((int)star.Planets[0].PlanetFlag, 2), row[14]);
		Assert.Equal("0b" + Convert.ToString((int)star.Planets[0].NativesFlag, 2), row[15]);
	}

	[Fact]
	public void FindNextStarSystemStepsAndWrapsAtBothEnds()
	{
		Galaxy galaxy = new Galaxy();
		for (int i = 0; i < 3; i++)
			galaxy.Solars.Add(new StarSystem(new Point3D(i * 100, 0, 0), false));
		var solars = galaxy.Solars;

		Assert.Same(solars[2], VisualMisc.FindNextStarSystem(galaxy, solars[1], 1));
		Assert.Same(solars[0], VisualMisc.FindNextStarSystem(galaxy, solars[1], -1));
		// Forward from the last star returns the first, and backward from the first returns the
		// last.
		Assert.Same(solars[0], VisualMisc.FindNextStarSystem(galaxy, solars[2], 1));
		Assert.Same(solars[2], VisualMisc.FindNextStarSystem(galaxy, solars[0], -1));
	}
}

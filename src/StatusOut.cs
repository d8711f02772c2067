/*
 * Writes Saves/status.txt as pipe-separated text and replaces any earlier file. It starts with a
 * 16-column header, then adds one row per planet of every listed system, repeating the star's
 * name, location, type, distance, ID and heat beside the planet's own fields. Systems without
 * planets add no rows.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;

static public class StatusOut
{
	static public void SendPlanetsOut(List<StarSystem> slist)
	{

		string path = "Saves";
		// StreamWriter cannot create a missing folder, so Saves, relative to the working
		// directory, is made first.
		if (!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}

		using (StreamWriter sw1 = new StreamWriter("Saves/status.txt"))
		{
			sw1.Write("StarName|");
			sw1.Write("Location|");
			sw1.Write("Type|");
			sw1.Write("Distance|");
			sw1.Write("StarID|");

			sw1.Write("PlanetName|");
			sw1.Write("PlanetID|");
			sw1.Write("Size|");
			sw1.Write("Is Gas?|");

			sw1.Write("Heat|"); 
			sw1.Write("Climate|"); 
			sw1.Write("Mineral|"); 
			sw1.Write("Lifeform|"); 
			
			sw1.Write("Orbit|");

			sw1.Write("PlanetFlag|");
			sw1.Write("NativesFlag\n");

			Point3D location;
			double distance;
			String Giant, PlanetFlagB, NativesFlagB;
			foreach (StarSystem s2 in slist)
			{
				location = s2.Location;
				// Straight-line distance from the origin, truncated when written: (3, 4, 0) gives
				// 5, and (1, 1, 1) gives 1.732, printed as 1.
				distance = Math.Sqrt(Math.Pow(location.X, 2) + Math.Pow(location.Y, 2) + Math.Pow(location.Z, 2));

				foreach (Planet p2 in s2.Planets)
				{
					Giant = p2.Giant ? "Yes" : "No";
					// Flags are written in base 2 behind a 0b prefix, so a flag value of 5 prints
					// as 0b101.
					PlanetFlagB = Convert.ToString((int)p2.PlanetFlag, 2);
					NativesFlagB = Convert.ToString((int)p2.NativesFlag, 2);

					sw1.Write(s2.StarName + "|");
					sw1.Write(location.ToString() + "|");
					sw1.Write(s2.Type + "|");
					sw1.Write(((int)distance).ToString() + "|");
					sw1.Write(s2.StarID.ToString() + "|");

					sw1.Write(p2.PlanetName + "|");
					sw1.Write(p2.PlanetID + "|");
					sw1.Write(p2.Size + "|");
					sw1.Write(Giant + "|");

					sw1.Write(s2.Heat + "|");
					sw1.Write(p2.Climate + "|");
					sw1.Write(p2.Mineral + "|");
					sw1.Write(p2.Lifeform + "|");

					sw1.Write(p2.Orbit + "|");

					sw1.Write("0b" + PlanetFlagB + "|");
					sw1.Write("0b" + NativesFlagB + "\n");
				}
			}
		}
	}
}

/*
 * Creates a star and its planets. The location constructor takes the next shared serial as the ID,
 * sets a name and calls GenerateStar. GenerateStar rolls the star's heat, picks how many orbits to
 * use, and draws that many distinct slots from 1 to 5 with GetOrbits. It places any gas giants in
 * the leading slots, then fills the rest with rocky planets of the system's tier. The Planets list
 * is re-sorted by orbit after every planet is added.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StarSystem
{
    /// <summary>
    /// Subtraction is safe here because orbit numbers are small.
    /// </summary>
    public class OrbitSorter : System.Collections.Generic.IComparer<Planet>
    {
	public int Compare(Planet x, Planet y)
	{
	  return Compare(x.Orbit, y.Orbit);
	}

	public int Compare(int x, int y)
	{
	  return x - y;
	}
    }
    public enum SolarHeat
    {
	 Grey = 1,
	 Brown,
	 White,
	 Green,
	 Blue,
	 Yellow,
	 Orange,
	 Purple,
	 Red
    }
    #region Properties
    Point3D m_Location;
    SolarHeat m_Heat;
    int m_StarID;
    string m_StarName;
    int m_NumOrbits;
    Planet.PlanetType m_Type;
    List<Planet> m_Planets = new List<Planet>();
    /// <summary>
    /// Collects leading orbit slots that lost the giant coin flip and so got no planet.
    /// </summary>
    List<int> m_Empty = new List<int>();
    GameObject m_Sunlight;

    public StarSystem()
    {
    }

    public StarSystem(Point3D loc, bool home) : this()
    {
	m_Location = loc;
	// Bumps the shared Galaxy.StarSerial and keeps the new value. This ID becomes the first three
	// digits of every planet ID in the system.
	m_StarID = Galaxy.StarSerial = Galaxy.StarSerial + 1;
	// Nothing sets the name before this point, so this constructor always uses a generated name.
	if (m_StarName == null || m_StarName.Length == 0)
	{
	  m_StarName = Utility.GetUniqueStarName();
	}
	GenerateStar(loc, home);
    }
    /// <summary>
    /// Only the trimmed name is stored; GenerateStar is not called, so heat, ID and planets stay at
    /// their defaults.
    /// </summary>
    public StarSystem(Point3D loc, string sname, bool home) : this()
    {
	m_StarName = sname.Trim();
    }

    public Point3D Location
    {
	get { return m_Location; }
	set { m_Location = value; }
    }

    public SolarHeat Heat
    {
	get { return m_Heat; }
	set { m_Heat = value; }
    }

    public int StarID
    {
	get { return m_StarID; }
	set { m_StarID = value; }
    }

    public string StarName
    {
	get { return m_StarName; }
	set { m_StarName = value; }
    }

    public int NumOrbits
    {
	get { return m_NumOrbits; }
	set { m_NumOrbits = value; }
    }

    public Planet.PlanetType Type
    {
	get { return m_Type; }
    }

    public List<Planet> Planets
    {
	get { return m_Planets; }
	set { m_Planets = value; }
    }

    public List<int> Empty
    {
	get { return m_Empty; }
	set { m_Empty = value; }
    }

    public GameObject Sunlight
    {
	 get { return m_Sunlight; }
	 set { m_Sunlight = value; }
    }
    #endregion
    #region Methods
    public bool GenerateStar(Point3D pt, bool ishome)
    {
	 // Home stars skip the first two branches. For other stars, 12% are Purple or Red, 0.88 × 0.25
	 // = 22% are Grey or Brown, and the other 66% join home stars in the White-to-Orange roll.
	 if (!ishome && Utility.RandomDouble() < 0.12)
	 {
	   m_Heat = Utility.RandomBool() ? SolarHeat.Purple : SolarHeat.Red;
	 }
	 else if (!ishome && Utility.RandomDouble() < 0.25)
	 {
	   m_Heat = Utility.RandomBool() ? SolarHeat.Grey : SolarHeat.Brown;
	 }
	 else
	 {
	   switch (Utility.RandomMinMax(3, 7))
	   {
		case 3:
		  m_Heat = SolarHeat.White;
		  break;
		case 4:
		  m_Heat = SolarHeat.Green;
		  break;
		case 5:
		  m_Heat = SolarHeat.Blue;
		  break;
		case 6:
		  m_Heat = SolarHeat.Yellow;
		  break;
		case 7:
		  m_Heat = SolarHeat.Orange;
		  break;
		default:
		  throw new ArgumentException();
	   }
	 }

	 int[] aOrbs;
	 int i;
	 int j;
	 bool hasGiant;
	
	 if (m_Heat == SolarHeat.Red || m_Heat == SolarHeat.Purple)
	 {
	   m_NumOrbits = Utility.RandomMinMax(1, 2);
	   aOrbs = GetOrbits((int)Planet.PlanetNaming.V, m_NumOrbits);
	   hasGiant = Utility.RandomBool();
	   i = 0;
	   if (hasGiant)
	   {
		CreateStarPlanets(aOrbs[0], true /*IsGas*/, Planet.PlanetType.Extreme);
		i = 1;
	   }
	   // With one orbit already taken by a giant, no rocky planet is made.
	   if (!hasGiant || m_NumOrbits > 1)
	   {
		CreateStarPlanets(i, aOrbs, m_NumOrbits, false /*NoGas*/, Planet.PlanetType.Extreme);
	   }
	   m_Type = Planet.PlanetType.Extreme;
	 }
	 else if (m_Heat == SolarHeat.Grey || m_Heat == SolarHeat.Brown)
	 {
	   m_NumOrbits = Utility.RandomMinMax(1, 3);
	   aOrbs = GetOrbits((int)Planet.PlanetNaming.V, m_NumOrbits);
	   hasGiant = false;
	   if (Utility.RandomDouble() < 0.25)
	   {
		CreateStarPlanets(aOrbs[0], true, Planet.PlanetType.Extreme);
		hasGiant = true;
	   }
	   // When a giant took aOrbs[0], rocky planets start from index 1.
	   if (hasGiant)
		i = 1;
	   else
		i = 0;
	   CreateStarPlanets(i, aOrbs, m_NumOrbits, false, Planet.PlanetType.Poor);
	   m_Type = Planet.PlanetType.Poor;
	 }
	 else
	 {
	   // Sets how many orbits get a planet or a recorded empty slot. 12.5% of systems use all
	   // five; home stars are never limited to one orbit.
	   if (Utility.RandomDouble() < 0.125)
		m_NumOrbits = (int)Planet.PlanetNaming.V;
	   else if (!ishome && Utility.RandomDouble() < 0.25)
		m_NumOrbits = Utility.RandomMinMax(1, 2);
	   else if (!ishome)
		m_NumOrbits = Utility.RandomMinMax(2, 4);
	   else
		m_NumOrbits = Utility.RandomMinMax(2, 5);
	   aOrbs = GetOrbits((int)Planet.PlanetNaming.V, m_NumOrbits);

	   j = 0;
	   // j is the number of leading slots offered to gas giants. Example: with five orbits, a home
	   // star draws Random(2) and any other star draws Random(3).
	   if (m_NumOrbits == 1 || m_NumOrbits == 2)
	   {
		if (!ishome && Utility.RandomDouble() < 0.25)
		  j++;
		else if (Utility.RandomDouble() < 0.25)
		  j++;
	   }
	   else if (ishome)
	   {
		j = Utility.Random(m_NumOrbits - 3);
	   }
	   else
	   {
		j = Utility.Random(m_NumOrbits - 2);
	   }	   
	   if (j > 0)
	   {
		// Each of the first j slots becomes a giant or a recorded empty slot on a coin flip. Rocky
		// planets start at index j either way, so an empty slot lowers the planet count.
		for (int k=0; k < j; k++)
		{
		  if (Utility.RandomBool())
		  {
		    CreateStarPlanets(aOrbs[k], true, Planet.PlanetType.Extreme);
		  }
		  else
		  {
		    m_Empty.Add(aOrbs[k]);
		  }
		}
	   }
	   // Casts 2 to 4 to Poor, Normal or Rich; this branch never yields Extreme or Ultra.
	   Planet.PlanetType pltype = (Planet.PlanetType)Utility.RandomMinMax(2, 4);
	   CreateStarPlanets(j, aOrbs, m_NumOrbits, false, pltype);
	   m_Type = pltype;
	 }

	 return true;
    }

    /// <summary>
    /// Returns an array of length total. The first orbs entries are distinct slots from 1 to total,
    /// and the rest stay 0, e.g. {4, 1, 5, 0, 0} for total 5 and orbs 3. The duplicate scan can
    /// ignore zeros because val is never 0. orbs must not exceed total, or the loop never ends.
    /// </summary>
    public static int[] GetOrbits(int total, int orbs)
    {
	 int[] a = new int[total];
	 int val;
	 int i=0;
	 do
	 {
	   val = Utility.RandomMinMax(1, total);
	   bool isDup = false;
	   foreach(int j in a)
	   {
		if (j == val)
		{
		  isDup = true;
		}
	   }
	   if (!isDup)
	   {
		a[i] = val;
		i++;
	   }
	 }
	 while(i < orbs);

	 return a;
    }
    
    public bool CreateStarPlanets(int orbit, bool isGas, Planet.PlanetType type)
    {
	 // Wraps a single orbit in a one-item array so both overloads share the same loop.
	 CreateStarPlanets(0, new int[]{ orbit }, 1, isGas, type);
	 return true;
    }

    public bool CreateStarPlanets(int start, int[] aOrbs, int length, bool isGas, Planet.PlanetType type)
    {
	 // length counts the filled entries of aOrbs, so indexes start to length-1 hold real slots and
	 // the trailing zeros are never read.
	 for (int i=start; i < length; i++)
	 {
	   Planet pld = new Planet(new object[6]{ m_StarID, m_StarName, aOrbs[i], m_Location, isGas, (int)type });
	   m_Planets.Add(pld);
	   // Sorting after each add keeps Planets in orbit order whenever it is read. Orbits within a
	   // system are distinct, so equal keys never occur.
	   m_Planets.Sort(new OrbitSorter());
	 }
	 return true;
    }
    #endregion
}

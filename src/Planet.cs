/*
 * Builds one planet's random attributes from its star's ID and name, its orbit slot, a gas-giant
 * flag and a quality tier. Both filled constructors make the ID and display name from the star and
 * orbit, then call GeneratePlanet. GeneratePlanet first clears the flag fields. It rolls size,
 * climate, mineral and lifeform within ranges set by the tier, then ORs gravity, pole, hazard,
 * riches, intel, native and guardian results into the state flags. A gas giant returns early with
 * fixed barren values and no flags.
 */
using System;
using UnityEngine;

public class Planet
{
    /// <summary>
    /// Each value equals its orbit number, so casting an orbit gives the Roman numeral used in the
    /// name. An orbit outside 1 to 6 has no member, and ToString then prints the bare number.
    /// </summary>
    public enum PlanetNaming
    {
	 I = 1,
	 II,
	 III,
	 IV,
	 V,
	 VI
    }
    /// <summary>
    /// GeneratePlanet branches on this tier. Any value other than the first four falls into its
    /// final Ultra branch.
    /// </summary>
    public enum PlanetType
    {
	 Extreme = 1,
	 Poor,
	 Normal,
	 Rich,
	 Ultra
    }
    /// <summary>
    /// Gas giants get None. Rocky planets roll from Tiny through Huge (1 to 5). Other is never set
    /// by the generator.
    /// </summary>
    public enum PlanetSize
    {
	 None = 0,
	 Tiny,
	 Small,
	 Medium,
	 Large,
	 Huge,
	 Other
    }
    /// <summary>
    /// GeneratePlanet picks climates by numeric range, so reordering these members changes which
    /// climates each tier can produce.
    /// </summary>
    public enum PlanetClimate
    {
	 Uninhabitable = 0,
	 Polluted,
	 Barren,
	 Desert,
	 Tundra,
	 Ocean,
	 Swamp,
	 Terran,
	 Gaia
    }
    public enum PlanetMineral
    {
	 UltraPoor = 1,
	 Poor,
	 Abundant,
	 Rich,
	 UltraRich
    }
    /// <summary>
    /// Order matters here: the intel roll needs a value above Low, meaning Sea or better.
    /// </summary>
    public enum PlanetLifeform
    {
	 None = 0,
	 Low,
	 Sea,
	 Land,
	 Air,
	 High
    }

    /// <summary>
    /// Values are powers of two so one field can hold several at once; GeneratePlanet ORs them
    /// together.
    /// </summary>
    [Flags]
    public enum PlanetState
    {
	 None = 0,
	 LowG = 1,
	 BadGeoPole = 2,
	 BadMagPole = 4,
	 ToxicGas = 8,
	 Radiation = 16,
	 HeavyG = 32,
	 GemRich = 64,
	 GoldRich = 128,
	 MetalRich = 256,
	 WithVirus = 512,
	 WithBeast = 1024,
	 WithIntel = 2048,
	 WithArtifact = 4096,
	 WithGuardian = 8192
    }
    [Flags]
    public enum PlanetNatives
    {
	 None = 0,
	 Magic = 1,
	 Hostle = 2,
	 Telepathy = 4,
	 Foreknowledge = 8,
	 RangeAttack = 16,
	 SpaceFight = 32
    }
    public enum PlanetStatus
    {
	 None = 0,
	 Frozen,
	 Occupied,
	 Conquered,
	 Destroyed
    }
    #region Properties
    string m_PlanetID;
    string m_PlanetName;
    PlanetSize m_Size;
    PlanetClimate m_Climate;
    PlanetMineral m_Mineral;
    PlanetLifeform m_Lifeform;
    PlanetState m_PlanetState;
    PlanetNatives m_Natives;
    PlanetStatus m_Status;
    /// <summary>
    /// Uses the state type but holds only the single riches flag picked during generation, or None.
    /// </summary>
    PlanetState m_Richness;
    /// <summary>
    /// Holds the orbit slot this planet was built for; StarSystem sorts its planets by this value.
    /// </summary>
    int m_Orbit;
    bool m_Intel;
    bool m_Giant;
    bool m_RunOrbit;
    double m_Speed;
    GameObject m_Star;
    GameObject m_Sun;
    TextMesh m_Board;

    public Planet()
    {
	 m_Status = PlanetStatus.None;
    }

    public Planet(int sid, string sname, int orbit, Point3D loc, bool isGas, PlanetType ptype) : this()
    {
	 // Example: star 7, orbit 3 and name " Vega " give ID "00703" and name "Vega III". A null name
	 // throws at Trim.
	 PlanetNaming naming = (PlanetNaming)orbit;
	 m_PlanetID = sid.ToString("D3") + orbit.ToString("D2");
	 m_PlanetName = sname.Trim() + " " + naming.ToString();
	 m_Orbit = orbit;
	 m_Giant = isGas;
	 GeneratePlanet(orbit, loc, isGas, ptype);
    }

    public Planet(object state) : this()
    {
	 // Expects six slots: star ID as int, star name, orbit as int, location, gas flag, and the
	 // tier as a boxed int. Anything else fails in the casts.
	 object[] carry = (object[])state;
	 int sid = (int)carry[0];
	 m_PlanetName = (string)carry[1];
	 int orb = (int)carry[2];
	 Point3D loc = (Point3D)carry[3];
	 bool gas = (bool)carry[4];
	 PlanetType pt = (PlanetType)(int)carry[5];
	 PlanetNaming naming = (PlanetNaming)orb;
	 m_PlanetID = sid.ToString("D3") + orb.ToString("D2");
	 m_PlanetName = m_PlanetName.Trim() + " " + naming.ToString();
	 m_Orbit = orb;
	 m_Giant = gas;
	 GeneratePlanet(orb, loc, gas, pt);
    }

    public PlanetSize Size
    {
	 get { return m_Size; }
	 set { m_Size = value; }
    }

    public string PlanetID
    {
	 get { return m_PlanetID; }
	 set { m_PlanetID = value; }
    }

    public string PlanetName
    {
	 get { return m_PlanetName; }
	 set { m_PlanetName = value; }
    }

    public PlanetClimate Climate
    {
	 get { return m_Climate; }
	 set { m_Climate = value; }
    }

    public PlanetMineral Mineral
    {
	 get { return m_Mineral; }
	 set { m_Mineral = value; }
    }

    public PlanetLifeform Lifeform
    {
	 get { return m_Lifeform; }
	 set { m_Lifeform = value; }
    }

    public int Orbit
    {
	 get { return m_Orbit; }
	 set { m_Orbit = value; }
    }

    public PlanetState PlanetFlag
    {
	 get { return m_PlanetState; }
	 set { m_PlanetState = value; }
    }

    public PlanetNatives NativesFlag
    {
	 get { return m_Natives; }
	 set { m_Natives = value; }
    }

    public PlanetStatus Status
    {
	 get { return m_Status; }
	 set { m_Status = value; }
    }

    public PlanetState Richness
    {
	 get { return m_Richness; }
	 set { m_Richness = value; }
    }

    public bool Intel
    {
	 get { return m_Intel; }
	 set { m_Intel = value; }
    }

    public bool Giant
    {
	 get { return m_Giant; }
	 set { m_Giant = value; }
    }

    public bool RunOrbit
    {
	 get { return m_RunOrbit; }
	 set { m_RunOrbit = value; }
    }

    public double Speed
    {
	 get { return m_Speed; }
	 set { m_Speed = value; }
    }

    public GameObject Star
    {
	 get { return m_Star; }
	 set { m_Star = value; }
    }

    public GameObject Sun
    {
	 get { return m_Sun; }
	 set { m_Sun = value; }
    }

    public TextMesh Board
    {
	 get { return m_Board; }
	 set { m_Board = value; }
    }
    #endregion
    #region Methods

    /// <summary>
    /// Resets the speed and all three flag fields first, so a second call replaces the old results
    /// instead of adding to them. Every path that does not throw returns true.
    /// </summary>
    public bool GeneratePlanet(int orbit, Point3D loc, bool isGiant, PlanetType pltype)
    {
	 bool hasRiches = false;

	 m_Speed = Utility.RandomMinMax(6, 12);
	 m_PlanetState = PlanetState.None;
	 m_Natives = PlanetNatives.None;
	 m_Richness = PlanetState.None;

	 // Gas giants skip every later roll, so they never get hazards, riches, intel or a guardian.
	 if (isGiant)
	 {
	   m_Size = PlanetSize.None;
	   m_Climate = PlanetClimate.Uninhabitable;
	   m_Mineral = PlanetMineral.UltraPoor;
	   m_Lifeform = PlanetLifeform.None;

	   return true;
	 }
	 else
	   m_Size = (PlanetSize)Utility.RandomMinMax(1, 5);

	 if (pltype == PlanetType.Extreme)
	 {
	   m_Climate = (PlanetClimate)Utility.Random(1);
	   m_Mineral = (PlanetMineral)Utility.RandomMinMax(1, 4);
	   m_Lifeform = PlanetLifeform.None;
	 }
	 else if (pltype == PlanetType.Poor)
	 {
	   m_Climate = (PlanetClimate)Utility.RandomMinMax(1, 3);
	   m_Mineral = (PlanetMineral)Utility.RandomMinMax(1, 3);
	   m_Lifeform = (PlanetLifeform)Utility.Random(2);
	 }
	 else if (pltype == PlanetType.Normal)
	 {
	   // Normal climate spans Barren through Swamp, and lifeform spans Low through Air.
	   m_Climate = (PlanetClimate)Utility.RandomMinMax(2, 6);
	   m_Mineral = (PlanetMineral)Utility.RandomMinMax(1, 5);
	   m_Lifeform = (PlanetLifeform)Utility.RandomMinMax(1, 4);
	 }
	 else if (pltype == PlanetType.Rich)
	 {
	   // About 72% of Rich planets draw climate 6 to 8 (Swamp, Terran, Gaia). The rest draw 4 to 7
	   // (Tundra through Terran).
	   if (Utility.RandomDouble() < 0.72)
	   {
		m_Climate = (PlanetClimate)Utility.RandomMinMax(6, 8);
	   }
	   else
	   {
		m_Climate = (PlanetClimate)Utility.RandomMinMax(4, 7);
	   }
	   m_Mineral = (PlanetMineral)Utility.RandomMinMax(3, 5);
	   m_Lifeform = (PlanetLifeform)Utility.RandomMinMax(2, 5);
	 }
	 else // Ultra
	 {
	   // Ultra is fixed at the best value of each attribute, with no roll.
	   m_Climate = PlanetClimate.Gaia;
	   m_Mineral = PlanetMineral.UltraRich;
	   m_Lifeform = PlanetLifeform.High;
	 }
	 // Three of the five outcomes add nothing, so a planet gets LowG or HeavyG, never both. The
	 // odds are 20% each.
	 switch (Utility.Random(5))
	 {
	   case 0:
	   case 1:
	   case 2:
		m_PlanetState |= PlanetState.None;
		break;
	   case 3:
		m_PlanetState |= PlanetState.LowG;
		break;
	   case 4:
		m_PlanetState |= PlanetState.HeavyG;
		break;
	   default:
		throw new ArgumentException();
	 }
	 // The two pole problems are independent coin flips, so a planet can have both.
	 if (Utility.RandomBool())
	   m_PlanetState |= PlanetState.BadGeoPole;
	 if (Utility.RandomBool())
	   m_PlanetState |= PlanetState.BadMagPole;
	 // Four of the six outcomes add nothing. Radiation and ToxicGas each come up one time in six
	 // and exclude each other.
	 switch (Utility.Random(6))
	 {
	   case 0:
	   case 1:
	   case 2:
	   case 3:
		m_PlanetState |= PlanetState.None;
		break;
	   case 4:
		m_PlanetState |= PlanetState.Radiation;
		break;
	   case 5:
		m_PlanetState |= PlanetState.ToxicGas;
		break;
	   default:
		throw new ArgumentException();
	 }
	 if (Utility.RandomDouble() < 0.06)
	 {
	   m_PlanetState |= PlanetState.WithVirus;
	 }
	 // At most one riches flag is set; hasRiches stops later rolls once one hits, so the checks
	 // run artifact, metal, gem, gold, and each later chance only applies after the earlier ones
	 // miss.
	 if (!hasRiches && Utility.RandomDouble() < 0.01)
	 {
	   m_PlanetState |= PlanetState.WithArtifact;
	   m_Richness = PlanetState.WithArtifact;
	   hasRiches = true;
	 }
	 // Overall odds: artifact 1%, metal 0.99 × 0.025 ≈ 2.5%, gem ≈ 9.7%, gold ≈ 10.9%. That leaves
	 // about 76% of rocky planets with no riches.
	 if (!hasRiches && Utility.RandomDouble() < 0.025)
	 {
	   m_PlanetState |= PlanetState.MetalRich;
	   m_Richness = PlanetState.MetalRich;
	   hasRiches = true;
	 }
	 if (!hasRiches && Utility.RandomDouble() < 0.1)
	 {
	   m_PlanetState |= PlanetState.GemRich;
	   m_Richness = PlanetState.GemRich;
	   hasRiches = true;
	 }
	 if (!hasRiches && Utility.RandomDouble() < 0.125)
	 {
	   m_PlanetState |= PlanetState.GoldRich;
	   m_Richness = PlanetState.GoldRich;
	   hasRiches = true;
	 }
	 // Twenty percent of planets with Sea or higher life get intel. Case 0 adds no trait, so an
	 // intel planet can have empty natives, and no planet gets more than one trait.
	 if (m_Lifeform > PlanetLifeform.Low && Utility.RandomDouble() < 0.2)
	 {
	   m_PlanetState |= PlanetState.WithIntel;
	   m_Intel = true;
	   switch (Utility.Random(7))
	   {
		case 0:
		  m_Natives |= PlanetNatives.None;
		  break;
		case 1:
		  m_Natives |= PlanetNatives.Magic;
		  break;
		case 2:
		  m_Natives |= PlanetNatives.Hostle;
		  break;
		case 3:
		  m_Natives |= PlanetNatives.Telepathy;
		  break;
		case 4:
		  m_Natives |= PlanetNatives.Foreknowledge;
		  break;
		case 5:
		  m_Natives |= PlanetNatives.RangeAttack;
		  break;
		case 6:
		  m_Natives |= PlanetNatives.SpaceFight;
		  break;
		default:
		  throw new ArgumentException();
	   }
	 }
	 // Rolled independently of every earlier result, so 60% of rocky planets get a guardian.
	 if (Utility.RandomDouble() < 0.6)
	 {
	   m_PlanetState |= PlanetState.WithGuardian;
	 }
	 
	 return true;
    }
    #endregion
}

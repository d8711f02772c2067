/*
 * Describes researchable technologies and holds a static table of them. Each Technology stores a
 * name, category, stage, research cost, three flags and a list of prerequisite names; the
 * constructor sets all of them except Optional, which only its setter changes. The table is built
 * once by a static field initializer and handed out as the same array to every caller, so setter
 * calls on its entries change the data for the whole program. Prerequisites are stored as TechName
 * values rather than object references, so following one means searching Table for the entry whose
 * Name matches.
 */
using System;

public class Technology
{
	/// <summary>
	/// Every member carries an explicit number from 0 up to 281, so stored or compared values stay
	/// fixed even if members are moved in the source. These numbers are not positions in Table:
	/// ColonyBase is 73 but is the first table entry, and AdvancedPhysics is 24 but sits seventh.
	/// </summary>
	public enum TechName
	{
		AchillesTargetingUnit = 0,		AdamantiumArmor = 1,			AdvancedAI = 2,						AdvancedAntiGravityResearch = 3,
		AdvancedAutomation = 4,			AdvancedBallistics = 5,			AdvancedCityPlanning = 6,			AdvancedConstruction = 7,
		AdvancedDamageControl = 8,		AdvancedEcology = 9,			AdvancedEducation = 10,				AdvancedElectroMagnetics = 11,
		AdvancedElectronics = 12,		AdvancedEnergyResearch = 13,	AdvancedEngineering = 14,			AdvancedFusion = 15,
		AdvancedGeneticEngineering = 16,AdvnacedGovernment = 17,		AdvancedLaserTechnology = 18,		AdvancedManufacturing = 19,
		AdvancedMassProduction = 20,	AdvancedMetallurgy = 21,		AdvancedOptics = 22,				AdvancedParallelComputing = 23,
		AdvancedPhysics = 24,			AdvancedPlanetContruction = 25,	AdvancedRobitics = 26,				AdvancedSETI = 27,
		AdvancedSpaceResearch = 28,		AlienManagement = 29,			AlienResearch = 30,					AndroidFarmers = 31,
		AndroidScientists = 32,			AndroidWorkers = 33,			AntiGravHarness = 34,				AntiMatterBomb= 35,
		AntiMatterDrive = 36,			AntiMatterFission = 37,			AntiMissileRockets = 38,			AntiMatterTorpedoes = 39,
		ArmorBarracks = 40,				ArtemisSystemNet = 41,			ArtificialConsciousness = 42,		ArtificialGravity = 43,
		ArtificialLife = 44,			ArtificialPlanetConstruction = 45,AssaultShuttles = 46,				AstroBiology = 47,
		AstroConstruction = 48,			AstroEngineering = 49,			AstroUniversity = 50,				AtmosphericRenewer = 51,
		AugmentedEngines = 52,			Autolab = 53,					AutomatedFactories = 54,			AutomatedRepairUnit = 55,
		Battleoids = 56,				BattlePods = 57,				BattleScanner = 58,					BattleShipConstruction = 59,
		BattleStation = 60,				BiomorphicFungi = 61,			Biospheres = 62,					BomberBays = 63,
		CapsuleConstuction = 64,		ClassIShield = 65,				ClassIIIShield = 66,				ClassVShields = 67,
		ClassVIIShield = 68,			ClassXShield = 69,				CloakingDevice = 70,				CloningCenter = 71,
		ColdFusion = 72,				ColonyBase = 73,				ColonyShip = 74,					Confederation = 75,
		CoreWasteDumps = 76,			CyberSecurityLink = 77,			CyberTechnics = 78,					CybertronicComputer = 79,
		Cybertronics = 80,				DauntlessGuidanceSystem = 81,	DeathSpores = 82,					DeepCoreMine = 83,
		DeuteriumFuelCells = 84,		DimensionalPortal = 85,			DisplacementDevice = 86,			DisruptorCannon = 87,
		DistortionFields = 88,			DoomStarConstruction = 89,		DynamicTargetingDevice = 90,		ECMJammer = 91,
		ElectroMagneticRefraction = 92,	ElectronicComputer= 93,			EmissionsGuidanceSystem = 94,		EnergyAbsorber = 95,
		EnergyPods = 96,				EvolutionaryGenetics = 97,		EvolutionaryMutation = 98,			ExtendedFuelTanks = 99,
		FastMissileRacks = 100,			Federation = 101,				FighterBays = 102,					FighterGarrison = 103,
		FoodReplication = 104,			Freighters = 105,				FusionBeam = 106,					FusionBomb = 107,
		FusionDrive = 108,				FusionPhysics = 109,			FusionRifle = 110,					GaiaTransformation = 111,
		GalacticCurrencyExchange = 112,	GalacticCybernet = 113,			GalacticEconomics = 114,			GalacticNetworking = 115,
		GalacticUnification = 116,		GaussCannon = 117,				GeneticEngineering = 118,			GeneticMutations = 119,
		GravitonBeam = 120,				GraviticFields = 121,			GreenEnergyRefinement = 122,		GroundBatteries = 123,
		GyroDestabilizer = 124,			HeavyArmor = 125,				HeavyFighters = 126,				HeightenedIntelligence = 127,
		HighEnergyDistribution = 128,	HighEnergyFocus = 129,			HoloSimulator = 130,				HydroponicFarm = 131,
		HyperAdvancedBiology = 132,		HyperAdvancedComputers = 133,	HyperAdvancedEngineering = 134,		HyperAdvancedFields = 135,
		HyperAdvancedPhysics = 136,		HyperAdvancedPower = 137,		HyperAdvancedSociology = 138,		HyperDimentionalFission = 139,
		HyperDimentionalPhysics = 140,	HyperDrive = 141,				HyperDynamicTargeting = 142,		HyperspaceCommunications = 143,
		HyperXCapacitors = 144,			Imperium = 145,					InertialNullifier = 146,			InertialStabilizer = 147,
		InterphasedDrive = 148,			InterphasedFission = 149,		IonDrive = 150,						IonPulseCannon = 151,
		IridiumFuelCells = 152,			JumpGate = 153,					LaserBeamDetector = 154,			LaserCannon = 155,
		LaserRifle = 156,				LightningField = 157,			MacroGenetics = 158,				MagnetoGravitics = 159,
		MassDriver = 160,				MatterEnergyConversion = 161,	MaulerDevice = 162,					Megafluxers = 163,
		MerculiteMissile = 164,			MicroliteConstruction = 165,	NeutrinoPhysics = 166,				NeutroniumBomb = 167,
		/// <summary>
		/// The numbers here do not follow the alphabetical order of the names: NeutrinoPhysics and
		/// NeutroniumBomb take 166 and 167 ahead of MacroEconomics at 168. Only the number fixes a
		/// value, not its position or its place in name order.
		/// </summary>
		MacroEconomics = 168,			Microbiotics = 169,				MissileBase = 170,					MolecularCompression = 171,
		MolecularControl = 172,			MolecularManipulation = 173,	MoleculartronicComputer = 174,		MolecularTronics = 175,
		MultiDimensionalPhysics = 176,	MultiphasedPhysics = 177,		MultiPhasedShields = 178,			MultiWaveECMJammer = 179,
		NanoDisassemblers = 180,		NanoTechnology = 181,			NeuralScanner = 182,				NeutroniumArmor = 183,
		NeutronScanner = 184,			NuclearBomb = 185,				NuclearDrive = 186,					NuclearFission = 187,
		NuclearMissile = 188,			OptronicComputer= 189,			Optronics = 190,					OuterSpaceSatellites = 191,
		OutpostShip = 192,				PersonalShield = 193,			PhasingCloak = 194,					PhasorRifle = 195,
		Phasors = 196,					PlanetaryBarrierShield = 197,	PlanetaryFluxShield = 198,			PlanetaryGravityGenerator = 199,
		PlanetaryRadiationShield = 200,	PlanetaryStockExchange = 201,	PlanetarySupercomputer = 202,		PlanetoidConstruction = 203,
		PlasmaCannon = 204,				PlasmaPhysics = 205,			PlasmaRifle = 206,					PlasmaTorpedo = 207,
		PlasmaWeb = 208,				PleasureDome = 209,				PollutionProcessor = 210,			PositronicComputer = 211,
		Positronics = 212,				PoweredArmor = 213,				ProtonTorpedo = 214,				Psionics = 215,
		Pulsar = 216,					PulsonMissile = 217,			QuantumFields = 218,				RangemasterTargetingUnit = 219,
		Recyclotron = 220,				ReinforcedHull = 221,			ResearchLaboratory = 222,			RoboMiningPlant = 223,
		RoboticFactory = 224,			Robotics = 225,					SecurityStations = 226,				ServoMechanics = 227,
		ShieldCapacitor = 228,			SoilEnrichment = 229,			SpaceAcademy = 230,					SpaceChapelConstruction = 231,
		SpaceEntertainmentCompound = 232,SpacePort = 233,				SpaceScanner = 234,					SpaceTelescope = 235,
		SpaceTransportation = 236,		StandardFuelCells = 237,		StarBase = 238,						StarFortress = 239,
		StarGate = 240,					StasisField = 241,				StealthField = 242,					StealthSuit = 243,
		StellarConverter = 244,			StructuralAnalyzer = 245,		SubspaceCommunications = 246,		SubspaceFields = 247,
		SubspacePhysics = 248			,SubspaceTeleporter = 249,		SubspaceStealthResearch = 250,		SubterraneanFarms = 251,
		SuperScalarConstruction = 252,	SurvivalPods = 253,				TachyonCommunications = 254,		TachyonPhysics = 255,
		TachyonScanner = 256,			TectronicEngineering = 257,		TelepathicTraining = 258,			TemporalFields = 259,
		TemporalPhysics = 260,			Terraforming = 261,				ThoriumFuelCells = 262,				TimeWarpFacilitator = 263,
		TitaniumArmor = 264,			TitanConstruction = 265,		TractorBeam = 266,					TransGenetics = 267,
		TransWarpFields = 268,			TritaniumArmor = 269,			TroopPods = 270,					UridiumFuelCells = 271,
		VirtualRealityNetwork = 272,	WarpDissipater = 273,			WarpFieldInterdictor = 274,			WarpFields = 275,
		WeatherController = 276,		WideAreaJammer = 277,			WormholeResearch = 278,				XenoPsychology = 279,
		/// <summary>
		/// ZortriumArmor holds the highest value, 281, so looping an int from 0 to 281 visits every
		/// name. Casting an int outside that range to TechName still compiles and yields an unnamed
		/// value rather than an error.
		/// </summary>
		ZeonMissile = 280,				ZortriumArmor = 281
	}
		
	/// <summary>
	/// Values are fixed at 0 through 5 in the listed order; a cast from an int outside that range
	/// gives an unnamed value.
	/// </summary>
	public enum TechCategory
	{
		General = 0,
		Military = 1,
		Planetary = 2,
		Cosmology = 3,
		Ecology = 4,
		Sociology = 5
	}

	/// <summary>
	/// The explicit values rise from 0 to 3, so comparing the underlying integers orders a status
	/// as Obsolete, Unknown, Known, Owned.
	/// </summary>
	public enum TechStatus
	{
		Obsolete = 0,
		Unknown = 1,
		Known = 2,
		Owned = 3
	}

	// Member Variable
	private TechName		m_Name;
	/// <summary>
	/// Set by the constructor and afterwards changed only through the Category setter.
	/// </summary>
	private TechCategory	m_Category;
	/// <summary>
	/// Every entry in the static table passes Galaxy.Civilization.Primitive here.
	/// </summary>
	private Galaxy.Civilization		m_Stage;
	/// <summary>
	/// Table costs come in four tiers, 50, 80, 150 and 250, one per block marked by the AAI++,
	/// AAI+, AAI and AAI- comments, so cost rises block by block down the table.
	/// </summary>
	private double			m_Cost;
	/// <summary>
	/// Stored as passed. In the table it is true only for some entries, such as StarBase,
	/// ColonyShip, AdvancedFusion and DeuteriumFuelCells, and false for the rest.
	/// </summary>
	private bool			m_Key;
	/// <summary>
	/// In the table, OuterSpaceSatellites is the only entry constructed with false here; all others
	/// pass true.
	/// </summary>
	private bool			m_Valid;
	/// <summary>
	/// The constructor has no parameter for this flag, so every instance starts with the default
	/// false and only the Optional setter changes it.
	/// </summary>
	private bool			m_Optional;
	/// <summary>
	/// The empty-array initializer runs before the constructor body, which then overwrites it with
	/// the ldepend argument. Passing null therefore leaves this null, and an empty array means no
	/// prerequisites, as for ColonyBase.
	/// </summary>
	private TechName[]		m_Dependent = new TechName[0];

	/// <summary>
	/// Stores each argument as given without checks, so a negative cost, a repeated prerequisite or
	/// a tech listed as its own prerequisite is accepted. The ldepend array is kept by reference,
	/// not copied, so later changes to that array show up in this Technology. For example, the
	/// StarBase entry passes {AdvancedConstruction, ColonyBase} and keeps that very array.
	/// </summary>
	public Technology(TechName name, TechCategory category, Galaxy.Civilization stage, double cost, bool key, bool valid, TechName[] ldepend)
	{
		m_Name = name;
		m_Category = category;
		m_Stage = stage;
		m_Cost = cost;
		m_Key = key;
		m_Valid = valid;
		m_Dependent = ldepend;
	}

	// Technology Table
	static private Technology[] m_Table = new Technology[]
	{
		// AAI++
		new Technology(TechName.ColonyBase, TechCategory.Planetary, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{}),
		new Technology(TechName.AdvancedElectronics, TechCategory.General, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{TechName.AdvancedPhysics}),
		new Technology(TechName.ElectronicComputer, TechCategory.General, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{TechName.AdvancedElectronics}),
		new Technology(TechName.AdvancedLaserTechnology, TechCategory.General, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{}),
		new Technology(TechName.LaserCannon, TechCategory.Military, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{TechName.AdvancedLaserTechnology}),
		new Technology(TechName.LaserRifle, TechCategory.Military, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{TechName.AdvancedLaserTechnology}),
		new Technology(TechName.AdvancedPhysics, TechCategory.General, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{}),
		new Technology(TechName.SpaceScanner, TechCategory.Cosmology, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{TechName.AdvancedPhysics}),
		new Technology(TechName.AdvancedEnergyResearch, TechCategory.General, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{}),
		new Technology(TechName.ExtendedFuelTanks, TechCategory.General, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{TechName.AdvancedEnergyResearch}),
		new Technology(TechName.AdvancedEngineering, TechCategory.General, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{}),
		new Technology(TechName.StandardFuelCells, TechCategory.Cosmology, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{TechName.AdvancedEngineering}),
		new Technology(TechName.NuclearMissile, TechCategory.Military, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{TechName.AdvancedPhysics}),
		new Technology(TechName.NuclearBomb, TechCategory.Military, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{TechName.AdvancedPhysics}),
		new Technology(TechName.NuclearDrive, TechCategory.Cosmology, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{TechName.AdvancedPhysics}),
		new Technology(TechName.AdvancedMetallurgy, TechCategory.General, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{}),
		new Technology(TechName.TitaniumArmor, TechCategory.Military, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{TechName.AdvancedMetallurgy}),
		new Technology(TechName.Freighters, TechCategory.Sociology, Galaxy.Civilization.Primitive, 50, false, true, new TechName[]{TechName.AdvancedEngineering}),

		// AAI+
		new Technology(TechName.AdvancedConstruction, TechCategory.Planetary, Galaxy.Civilization.Primitive, 80, false, true, new TechName[]{}),
		new Technology(TechName.StarBase, TechCategory.Planetary, Galaxy.Civilization.Primitive, 80, true, true, new TechName[]{TechName.AdvancedConstruction, TechName.ColonyBase}),
		new Technology(TechName.AdvancedEcology, TechCategory.Ecology, Galaxy.Civilization.Primitive, 80, false, true, new TechName[]{}),
		new Technology(TechName.Biospheres, TechCategory.Ecology, Galaxy.Civilization.Primitive, 80, false, true, new TechName[]{TechName.AdvancedEcology}),
		new Technology(TechName.HydroponicFarm, TechCategory.Planetary, Galaxy.Civilization.Primitive, 80, true, true, new TechName[]{TechName.AdvancedEcology}),
		new Technology(TechName.AntiMissileRockets, TechCategory.Military, Galaxy.Civilization.Primitive, 80, false, true, new TechName[]{TechName.AdvancedPhysics}),
		new Technology(TechName.ReinforcedHull, TechCategory.Military, Galaxy.Civilization.Primitive, 80, false, true, new TechName[]{TechName.AdvancedEngineering}),
		new Technology(TechName.FighterBays, TechCategory.Military, Galaxy.Civilization.Primitive, 80, false, true, new TechName[]{TechName.AdvancedEngineering}),
		new Technology(TechName.ColonyShip, TechCategory.Cosmology, Galaxy.Civilization.Primitive, 80, true, true, new TechName[]{TechName.AdvancedEngineering}),
		new Technology(TechName.OutpostShip, TechCategory.Cosmology, Galaxy.Civilization.Primitive, 80, false, true, new TechName[]{TechName.AdvancedEngineering}),
		new Technology(TechName.AdvancedOptics, TechCategory.General, Galaxy.Civilization.Primitive, 80, false, true, new TechName[]{TechName.AdvancedPhysics}),
		new Technology(TechName.OuterSpaceSatellites, TechCategory.Cosmology, Galaxy.Civilization.Primitive, 80, true, false, new TechName[]{TechName.AdvancedOptics}),
		new Technology(TechName.SpaceTransportation, TechCategory.Cosmology, Galaxy.Civilization.Primitive, 80, true, true, new TechName[]{TechName.AdvancedPhysics, TechName.AdvancedEngineering, TechName.AdvancedMetallurgy}),

		// AAI
		new Technology(TechName.AdvancedManufacturing, TechCategory.General, Galaxy.Civilization.Primitive, 150, true, true, new TechName[]{}),
		new Technology(TechName.AutomatedFactories, TechCategory.Planetary, Galaxy.Civilization.Primitive, 150, false, true, new TechName[]{TechName.AdvancedManufacturing}),
		new Technology(TechName.AdvancedParallelComputing, TechCategory.General, Galaxy.Civilization.Primitive, 150, true, true, new TechName[]{}),
		new Technology(TechName.HeavyArmor, TechCategory.Military, Galaxy.Civilization.Primitive, 150, false, true, new TechName[]{TechName.AdvancedMetallurgy, TechName.AdvancedEngineering}),
		new Technology(TechName.MissileBase, TechCategory.Military, Galaxy.Civilization.Primitive, 150, false, true, new TechName[]{TechName.AdvancedConstruction}),
		new Technology(TechName.DauntlessGuidanceSystem, TechCategory.Military, Galaxy.Civilization.Primitive, 150, false, true, new TechName[]{TechName.AdvancedLaserTechnology, TechName.AdvancedOptics}),
		new Technology(TechName.Optronics, TechCategory.General, Galaxy.Civilization.Primitive, 150, false, true, new TechName[]{TechName.AdvancedOptics, TechName.AdvancedPhysics}),
		new Technology(TechName.OptronicComputer, TechCategory.General, Galaxy.Civilization.Primitive, 150, false, true, new TechName[]{TechName.AdvancedElectronics, TechName.Optronics}),
		new Technology(TechName.ResearchLaboratory, TechCategory.General, Galaxy.Civilization.Primitive, 150, false, true, new TechName[]{TechName.AdvancedConstruction, TechName.AdvancedPhysics}),
		new Technology(TechName.AdvancedFusion, TechCategory.General, Galaxy.Civilization.Primitive, 150, true, true, new TechName[]{TechName.AdvancedPhysics}),
		new Technology(TechName.FusionBeam, TechCategory.Military, Galaxy.Civilization.Primitive, 150, false, true, new TechName[]{TechName.AdvancedFusion}),
		new Technology(TechName.FusionRifle, TechCategory.Military, Galaxy.Civilization.Primitive, 150, false, true, new TechName[]{TechName.AdvancedFusion}),
		new Technology(TechName.AdvancedEducation, TechCategory.Sociology, Galaxy.Civilization.Primitive, 150, false, true, new TechName[]{}),
		new Technology(TechName.SpaceAcademy, TechCategory.Sociology, Galaxy.Civilization.Primitive, 150, false, true, new TechName[]{TechName.AdvancedEducation}),

		// AAI-
		new Technology(TechName.AugmentedEngines, TechCategory.Cosmology, Galaxy.Civilization.Primitive, 250, false, true, new TechName[]{ TechName.AdvancedFusion}),
		new Technology(TechName.FusionBomb, TechCategory.Military, Galaxy.Civilization.Primitive, 250, false, true, new TechName[]{ TechName.AdvancedFusion}),
		new Technology(TechName.FusionDrive, TechCategory.Cosmology, Galaxy.Civilization.Primitive, 250, true, true, new TechName[]{ TechName.AdvancedFusion}),
		new Technology(TechName.AdvancedElectroMagnetics, TechCategory.General, Galaxy.Civilization.Primitive, 250, false, true, new TechName[]{ TechName.AdvancedPhysics}),
		new Technology(TechName.ClassIShield, TechCategory.Military, Galaxy.Civilization.Primitive, 250, false, true, new TechName[]{ TechName.AdvancedElectroMagnetics}),
		new Technology(TechName.ECMJammer, TechCategory.Military, Galaxy.Civilization.Primitive, 250, false, true, new TechName[]{ TechName.ResearchLaboratory}),
		new Technology(TechName.MassDriver, TechCategory.Military, Galaxy.Civilization.Primitive, 250, false, true, new TechName[]{ TechName.FusionBeam}),
		new Technology(TechName.DeuteriumFuelCells, TechCategory.Cosmology, Galaxy.Civilization.Primitive, 250, true, true, new TechName[]{ TechName.AdvancedFusion}),
		new Technology(TechName.TritaniumArmor, TechCategory.Military, Galaxy.Civilization.Primitive, 250, false, true, new TechName[]{ TechName.TitaniumArmor})
	};

	/// <summary>
	/// Read-only: the name is set once by the constructor, so an entry's identity stays fixed while
	/// its other fields may change.
	/// </summary>
	public TechName Name{ get{ return m_Name; } }
	/// <summary>
	/// These setters change the object in place. For an entry taken from Table, the change is seen
	/// by every later reader and lasts until the process ends, because the static array is never
	/// rebuilt.
	/// </summary>
	public TechCategory Category{ get{ return m_Category; } set { m_Category = value; } }
	public Galaxy.Civilization Stage{ get{ return m_Stage; } set { m_Stage = value; } }
	/// <summary>
	/// Held as a double although every table cost is a whole number.
	/// </summary>
	public double Cost{ get{ return m_Cost; } set { m_Cost = value; } }
	public bool Key{ get{ return m_Key; } set { m_Key = value; } }
	public bool Valid{ get{ return m_Valid; } set { m_Valid = value; } }
	public bool Optional{ get{ return m_Optional; } set { m_Optional = value; } }
	/// <summary>
	/// The getter returns the stored array itself, so writing to its elements edits this entry's
	/// prerequisites, while the setter swaps in a new array reference. For SpaceTransportation it
	/// yields AdvancedPhysics, AdvancedEngineering and AdvancedMetallurgy, each of which has its
	/// own table entry.
	/// </summary>
	public TechName[] Dependent{ get{ return m_Dependent; } set { m_Dependent = value; } }
	/// <summary>
	/// Returns the static array, not a copy, so replacing an element changes it for every caller.
	/// Finding a tech by name takes a search over the entries, and many TechName values, HyperDrive
	/// for one, have no entry at all, so a lookup must handle a miss. Each prerequisite named in
	/// the table does have an entry, but entries do not always come after their prerequisites.
	/// AdvancedElectronics, second, needs AdvancedPhysics, seventh, so one pass in table order
	/// cannot settle availability.
	/// </summary>
	static public Technology[] Table { get { return m_Table; } }
}

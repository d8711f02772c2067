/*
 * Holds one facility's required technologies, turn and build costs, item arrays and the facilities
 * it obsoletes. The static Table holds the predefined entries.
 */
using System;

public class PowerHouse
{
    public enum Facilities
    {
	ArmorBarrack = 0,
	AutomatedFactory,
	BattleStation,
	ColonyBase,
	FighterBay,
	FighterGarrison,
	MarineBarrack,
	MissileBase,
	PoweredArmor,
	RoboMiningPlant,
	RoboticFactory
    }
    Facilities m_Name;
    Technology.TechName[] m_MotherTech;
    double m_TurnCost;
    double m_BuildCost;
    Item[] m_Unlocked;
    Item[] m_CanCraft;
    Facilities[] m_Obsolete;

    /// <summary>
    /// The arrays are stored by reference, not copied, so later changes to the caller's arrays show
    /// through the properties.
    /// </summary>
    public PowerHouse(Facilities name, Technology.TechName[] parent, double tcost, double bcost,
    Item[] unlocked, Item[] cancraft, Facilities[] obsolete)
    {
	m_Name = name;
	m_MotherTech = parent;
	m_TurnCost = tcost;
	m_BuildCost = bcost;
	m_Unlocked = unlocked;
	m_CanCraft = cancraft;
	m_Obsolete = obsolete;
    }

    /// <summary>
    /// Null arrays here mean the entry lists nothing. Code reading Unlocked, CanCraft or Obsolete
    /// must allow for null.
    /// </summary>
    static PowerHouse[] m_Table = new PowerHouse[]
    {
	new PowerHouse(
	    Facilities.MarineBarrack,
	    new Technology.TechName[] 
		{ Technology.TechName.ColonyBase }, 0, 20, null, null, null)
    };

    public Facilities Name { get { return m_Name; } set { m_Name = value; } }
    public Technology.TechName[] MotherTech { get { return m_MotherTech; } set { m_MotherTech = value; } }
    public double TurnCost { get { return m_TurnCost; } set { m_TurnCost = value; } }
    public double BuildCost { get { return m_BuildCost; } set { m_BuildCost = value; } }
    public Item[] Unlocked { get { return m_Unlocked; } set { m_Unlocked = value; } }
    public Item[] CanCraft { get { return m_CanCraft; } set { m_CanCraft = value; } }
    public Facilities[] Obsolete { get { return m_Obsolete; } set { m_Obsolete = value; } }

    public static PowerHouse[] Table { get { return m_Table; } }
}

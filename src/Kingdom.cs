/*
 * Tracks a kingdom's technologies as category groups, each holding entries with a per-kingdom cost
 * and status. Construction seeds a fixed set of table entries as Owned, then UpdateTechProfile
 * marks whatever those unlock at the Primitive stage as Known. AddTechnology routes every entry
 * into its category group, creating groups and re-sorting them by category as needed. Each group
 * rejects a second entry with the same name and keeps its entries ordered by table cost.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Kingdom
{

    private List<KingdomTech> m_Tech = new List<KingdomTech>();

    public Kingdom()
    {
        InitializeKingdom();
    }

    public List<KingdomTech> Tech
    {
        get { return m_Tech; }
        set { m_Tech = value; }
    }

    /// <summary>
    /// The seeded indices must exist in Technology.Table, and the seeding must precede the profile
    /// update so that their dependents can qualify.
    /// </summary>
    public bool InitializeKingdom()
    {
        // possessed technology
        AddTechnology(Technology.Table[1], Technology.TechStatus.Owned);
        AddTechnology(Technology.Table[3], Technology.TechStatus.Owned);
        AddTechnology(Technology.Table[6], Technology.TechStatus.Owned);
        AddTechnology(Technology.Table[8], Technology.TechStatus.Owned);
        AddTechnology(Technology.Table[10], Technology.TechStatus.Owned);
        AddTechnology(Technology.Table[15], Technology.TechStatus.Owned);
        AddTechnology(Technology.Table[18], Technology.TechStatus.Owned);
        AddTechnology(Technology.Table[20], Technology.TechStatus.Owned);
        AddTechnology(Technology.Table[28], Technology.TechStatus.Owned);
        AddTechnology(Technology.Table[31], Technology.TechStatus.Owned);
        AddTechnology(Technology.Table[33], Technology.TechStatus.Owned);

        // researching
        UpdateTechProfile(Galaxy.Civilization.Primitive);

        return true;

    }

    public bool UpdateTechProfile(Galaxy.Civilization stage)
    {

        List<Technology> TechList = new List<Technology>();

        // check available tech to get
        foreach (Technology tech in Technology.Table)
        {
            // A technology qualifies at or below the given stage when it has no dependencies, or
            // every dependency appears with a status of at least Owned.
            if (tech.Stage <= stage)
            {
                // A technology with an empty dependency list qualifies as soon as its stage is
                // reached.
                if (tech.Dependent.Length <= 0)
                {
                    TechList.Add(tech);
                    continue;
                }

                int count = 0;
                // Entries added through AddTechnology sit only in their own category group, so
                // count reaches Dependent.Length only when every dependency is present at Owned or
                // better.
                foreach (Technology.TechName chk in tech.Dependent)
                {
                    foreach (Kingdom.KingdomTech kt in m_Tech)
                    {
                        foreach (Kingdom.TechByCost tc in kt.plTech)
                        {
                            if (tc.pTech.Name == chk)
                            {
                                if (tc.pStatus >= Technology.TechStatus.Owned)
                                {
                                    count++;
                                }
                            }
                        }
                    }
                }

                if (count == tech.Dependent.Length)
                    TechList.Add(tech);

            }

        }

        // Qualifying technologies already held are upgraded from Unknown to Known, with Owned
        // entries left as they are, and removed from TechList. This leaves only the technologies
        // the kingdom lacks.
        if (TechList.Count > 0)
        {
            for (int j = 0; j < TechList.Count; j++)
            {
                foreach (Kingdom.KingdomTech kt in m_Tech)
                {
                    foreach (Kingdom.TechByCost tc in kt.plTech)
                    {
                        // RemoveAt(j--) keeps the outer index on the next item. The j >= 0 guard
                        // stops TechList[-1] from being read while the inner loops finish after
                        // the first item is removed.
                        if (j >= 0 && tc.pTech == TechList[j])
                        {
                            if (tc.pStatus == Technology.TechStatus.Unknown)
                                tc.pStatus = Technology.TechStatus.Known;

                            TechList.RemoveAt(j--);
                        }
                    }
                }


            }
        }


        foreach (Technology tech in TechList)
        {
            Debug.Log(tech.Name.ToString());
        }

        // Technologies not yet held are added as Known at their table cost.
        foreach (Technology tech in TechList)
        {
            AddTechnology(tech, Technology.TechStatus.Known);
        }

        return true;
    }

    public bool LoadFullTechnology()
    {

        // Entries already present keep their current status, because KingdomTech.Add refuses
        // duplicate names and the false result is ignored here.
        foreach (Technology tech in Technology.Table)
        {
            AddTechnology(tech, Technology.TechStatus.Owned);
        }

        return true;
    }

    public bool AddTechnology(Technology tech, Technology.TechStatus status)
    {
        return AddTechnology(tech, status, tech.Cost);
    }

    /// <summary>
    /// Returns false only when the technology's name is already in its category group. Otherwise,
    /// if no group exists yet, a new one is created and the groups are re-sorted by category value.
    /// </summary>
    public bool AddTechnology(Technology tech, Technology.TechStatus status, double cost)
    {

        bool isexist = false;

        foreach (KingdomTech ktch in m_Tech)
        {
            if (ktch.pCategory == tech.Category)
            {
                isexist = true;
                if (!ktch.Add(cost, tech, status))
                    return false;
            }
        }

        if (!isexist)
        {
            KingdomTech ktch = new KingdomTech(tech.Category);
            ktch.Add(cost, tech, status);
            m_Tech.Add(ktch);

            m_Tech.Sort(new CategorySorter());
        }

        return true;
    }

    public bool ResetTechCost(TechByCost tbc)
    {
        // Restores the base table cost, discarding any per-kingdom value. The group's order is
        // unaffected, because CostSorter ranks by table cost.
        tbc.pCost = tbc.pTech.Cost;

        return true;
    }


    public class TechByCost
    {
        /// <summary>
        /// pCost and pName are what the technology window uses to build each button's text; pStatus
        /// is changed in place by UpdateTechProfile.
        /// </summary>
        public double pCost;
        public Technology pTech;
        public Technology.TechStatus pStatus;
        public string pName;

        public TechByCost(double cost, Technology tech, Technology.TechStatus status, string dname)
        {
            this.pCost = cost;
            this.pTech = tech;
            this.pStatus = status;
            this.pName = dname;
        }

        public TechByCost(double cost, Technology tech, Technology.TechStatus status)
            : this(cost, tech, status, Utility.SplitName(tech.Name.ToString()).Trim())
        {

        }

    }

    public class CostSorter : IComparer<TechByCost>
    {
        public CostSorter()
        {
        }

        public int Compare(TechByCost x, TechByCost y)
        {
            // Costs are scaled by 100 and truncated, so 2.505 and 2.509 both become 250 and
            // compare equal.
            return Compare((int)(x.pTech.Cost * 100), (int)(y.pTech.Cost * 100));
        }

        public int Compare(int x, int y)
        {
            return (x - y);
        }
    }

    public class KingdomTech
    {
        public Technology.TechCategory pCategory;

        public List<TechByCost> plTech = new List<TechByCost>();

        public KingdomTech(Technology.TechCategory category)
        {
            this.pCategory = category;
        }

        public bool Add(double cost, Technology tech, Technology.TechStatus status)
        {
            foreach (Kingdom.TechByCost t in plTech)
            {
                if (t.pTech.Name == tech.Name)
                    return false;
            }

            plTech.Add(new TechByCost(cost, tech, status));
            plTech.Sort(new CostSorter());

            return true;
        }

    }

    public class CategorySorter : IComparer<KingdomTech>
    {
        public CategorySorter()
        {
        }

        public int Compare(KingdomTech x, KingdomTech y)
        {
            return Compare((int)x.pCategory, (int)y.pCategory);
        }

        public int Compare(int x, int y)
        {
            return (x - y);
        }
    }


}

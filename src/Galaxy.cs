/*
 * Generates a galaxy's star layout. Random points are kept only if they are far enough from every
 * earlier point, the kept points stay ordered by distance from the origin, and a fixed number of
 * them become kingdom home stars. InitializeStars runs GetStarLocations, then wraps each location
 * in a StarSystem flagged as home or not. Size, kingdom count and difficulty are static settings
 * shared by all instances, and the constructor derives the star count from PlayerGalaxySize.
 */
using System;
using System.Collections.Generic;

public class Galaxy
{
	/// <summary>
	/// Stages rise from 1 to 5, and Kingdom selects technologies with Stage &lt;= stage, so member
	/// order matters.
	/// </summary>
	public enum Civilization : int  { Primitive = 1, Average, Modern, Advanced, FarBeyond }

    public enum Race : int { None = 0, Human = 1, Elf, Gnome, Dwarf, Orc, Halfling, Pixie, DarkElf }

    public enum GameLevel : int { Easy = 0, Medium, Hard, Impossible }

    /// <summary>
    /// Each value is used as the coordinate extent for random points and is divided by 100 for the
    /// star count, e.g. Huge gives 60 stars.
    /// </summary>
    public enum GalaxySize : int { Tiny = 2000, Small = 3000, Medium = 4000, Large = 5000, Huge = 6000 }

    public enum Class : int { Paladin = 0, Warrior, Priest, Bard, Mage }

    public static GameLevel PlayerGameLevel;

	public static int PlayerGalaxySize = (int)GalaxySize.Huge;

	public static int StarSerial;

	public static int NumOfKingdom = 6;

    public static int ScreenRes;

    private int m_NumOfStarSystem;
    private Point3D m_HomeStar;

    private List<StarSystem> m_Solars = new List<StarSystem>();

    private List<Point3D> m_Locations = new List<Point3D>();

    private List<Point3D> m_Homes = new List<Point3D>();

    public Galaxy()
    {
		int size = PlayerGalaxySize;

		this.m_NumOfStarSystem = PlayerGalaxySize / 100;
		this.m_HomeStar = Utility.GetRandomPoint3D(size, size, size);
    }

    public int NumOfStarSystem
    {
        get { return m_NumOfStarSystem; }
        set { m_NumOfStarSystem = value; }
    }

    public Point3D HomeStar
    {
        get { return this.m_HomeStar; }
        set { this.m_HomeStar = value; }
    }

    public List<StarSystem> Solars
    {
        get { return m_Solars; }
        set { m_Solars = value; }
    }

    public List<Point3D> Locations
    {
        get { return this.m_Locations; }
    }

    public List<Point3D> Homes
    {
        get { return m_Homes; }
        set { m_Homes = value; }
    }

    public bool InitializeStars(int num)
    {
        bool bok1 = GetStarLocations(num);

        if (!bok1)
            throw new ArgumentException();

        bool isHome = false;

        foreach (Point3D pp in this.m_Locations)
        {
            isHome = false;

            foreach (Point3D hh in this.m_Homes)
            {
                if (hh == pp)
                    isHome = true;
            }
 
            StarSystem solar = new StarSystem(pp, isHome);

            this.m_Solars.Add(solar);

            // Solars is re-sorted after every insertion, keeping it ordered by truncated distance
            // from the origin.
            this.m_Solars.Sort(new SolarSorterZero());

        }

        return true;
    }

    /// <summary>
    /// A random point is kept only if its 3D distance to every accepted point is at least 80 and
    /// its X-Y distance is at least 50. For example, a point 100 away but only 40 apart in X-Y is
    /// rejected. Drawing repeats, however many tries it takes, until num new points are accepted.
    /// </summary>
    public bool GetStarLocations(int num)
    {
        int cnt = 0;

        double del = 0.0;
        double delXY = 0.0;

        int size = Galaxy.PlayerGalaxySize;

        Point3D newpnt = Point3D.Zero;

        do
        {
            newpnt = Utility.GetRandomPoint3D(size, size, size);

            int dbx = 0, dby = 0, dbz = 0;

            bool isFar = true;

            Point3D oldpnt = Point3D.Zero;

            int i = 0;

            do
            {
                // The first point has nothing to compare with, so it is accepted here, and isFar
                // is cleared so it is not added a second time below.
                if (this.m_Locations.Count == 0)
                {
                    this.m_Locations.Add(newpnt);
                    cnt++;
                    isFar = false;
                    break;
                }

                oldpnt = this.m_Locations[i];
                dbx = Math.Abs(newpnt.X - oldpnt.X);
                dby = Math.Abs(newpnt.Y - oldpnt.Y);
                dbz = Math.Abs(newpnt.Z - oldpnt.Z);
                delXY = Math.Sqrt(Math.Pow(dbx, 2) + Math.Pow(dby, 2));
                del = Math.Sqrt(Math.Pow(dbx, 2) + Math.Pow(dby, 2) + Math.Pow(dbz, 2));

                if ((del < 80) || (delXY < 50))
                {
                    isFar = false;
                    break;
                }

                i++;

            } while (isFar && i < this.m_Locations.Count );


            if (isFar)
            {
                this.m_Locations.Add(newpnt);
                m_Locations.Sort(new LocSorterZero());
                cnt++;
            }


        } while (cnt < num);


        int idx;
        // With the default 60 stars and 6 kingdoms, step is 10 and the homes are indices 5, 15,
        // ..., 55, so Locations must hold more than step * (NumOfKingdom - 1) + step / 2 entries.
        // Because Locations is sorted by origin distance, the homes spread from near to far.
        int step = this.m_NumOfStarSystem / NumOfKingdom;
        for( int i = 0; i < NumOfKingdom; i++)
        {
            idx = step * i + (step / 2);
            this.m_Homes.Add(this.m_Locations[idx]);
        }

        return true;

    }

  	public class SolarSorterZero : IComparer<StarSystem>
    {
        public SolarSorterZero()
        {
        }

        public int Compare(StarSystem x, StarSystem y)
        {

            Point3D xpnt = x.Location;
            Point3D ypnt = y.Location;

            // Orders by distance from the origin truncated to an int, so systems whose distances
            // share an integer part compare equal.
            double xSqr = Math.Pow(xpnt.X, 2) + Math.Pow(xpnt.Y, 2) + Math.Pow(xpnt.Z, 2);
            double ySqr = Math.Pow(ypnt.X, 2) + Math.Pow(ypnt.Y, 2) + Math.Pow(ypnt.Z, 2);

            int xInt = (int)Math.Sqrt(xSqr);
            int yInt = (int)Math.Sqrt(ySqr);

            return Compare(xInt, yInt);
        }

        public int Compare(int x, int y)
        {
            return (x - y);
        }


    }

    public class LocSorterZero : IComparer<Point3D>
    {
        public LocSorterZero()
        {
        }

        /// <summary>
        /// Same ordering as SolarSorterZero, applied to bare points.
        /// </summary>
        public int Compare(Point3D x, Point3D y)
        {


            double xSqr = Math.Pow(x.X, 2) + Math.Pow(x.Y, 2) + Math.Pow(x.Z, 2);
            double ySqr = Math.Pow(y.X, 2) + Math.Pow(y.Y, 2) + Math.Pow(y.Z, 2);

            int xInt = (int)Math.Sqrt(xSqr);
            int yInt = (int)Math.Sqrt(ySqr);

            return Compare(xInt, yInt);
        }

        public int Compare(int x, int y)
        {
            return (x - y);
        }


    }

}

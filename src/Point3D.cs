/// <summary>
/// Integer coordinates of a star; two points are equal when all three coordinates are.
/// </summary>
public struct Point3D : IPoint3D
{
	public static readonly Point3D Zero = new Point3D(0, 0, 0);

	private int m_X;
	private int m_Y;
	private int m_Z;

	public Point3D(int x, int y, int z)
	{
		m_X = x;
		m_Y = y;
		m_Z = z;
	}

	public int X { get { return m_X; } }
	public int Y { get { return m_Y; } }
	public int Z { get { return m_Z; } }

	public static bool operator ==(Point3D l, Point3D r)
	{
		return l.m_X == r.m_X && l.m_Y == r.m_Y && l.m_Z == r.m_Z;
	}

	public static bool operator !=(Point3D l, Point3D r)
	{
		return !(l == r);
	}

	public override bool Equals(object o)
	{
		return o is Point3D && this == (Point3D)o;
	}

	public override int GetHashCode()
	{
		return System.HashCode.Combine(m_X, m_Y, m_Z);
	}

	/// <summary>
	/// "(x, y, z)", as the report's Location column shows it.
	/// </summary>
	public override string ToString()
	{
		return string.Format("({0}, {1}, {2})", m_X, m_Y, m_Z);
	}
}

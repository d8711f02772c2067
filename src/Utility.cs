using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

/// <summary>
/// The random rolls, names and button texts that the game's classes share.
/// </summary>
public static class Utility
{
	private static System.Random m_Random = new System.Random();

	private static HashSet<string> m_StarNames = new HashSet<string>();

	private static string[] m_Syllables = new string[]
	{
		"al", "be", "cor", "da", "el", "fa", "gor", "ix", "ka", "lu", "mi",
		"nor", "os", "pra", "qua", "ri", "sol", "ta", "ur", "ve", "xa", "zen"
	};

	/// <summary>
	/// 0 to count - 1, and 0 for a count of 0.
	/// </summary>
	public static int Random(int count)
	{
		return m_Random.Next(count);
	}

	/// <summary>
	/// min to max, both ends included.
	/// </summary>
	public static int RandomMinMax(int min, int max)
	{
		return m_Random.Next(min, max + 1);
	}

	/// <summary>
	/// From 0 up to, not including, 1.
	/// </summary>
	public static double RandomDouble()
	{
		return m_Random.NextDouble();
	}

	public static bool RandomBool()
	{
		return m_Random.Next(2) == 0;
	}

	/// <summary>
	/// Each coordinate from 0 to its size less 1.
	/// </summary>
	public static Point3D GetRandomPoint3D(int x, int y, int z)
	{
		return new Point3D(m_Random.Next(x), m_Random.Next(y), m_Random.Next(z));
	}

	/// <summary>
	/// Puts a space before each capital, so "AdvancedPhysics" gives " Advanced Physics".
	/// </summary>
	public static string SplitName(string name)
	{
		return Regex.Replace(name, "([A-Z])", " $1");
	}

	/// <summary>
	/// A technology button's text, width characters long: the name at the left, the cost at the right end.
	/// </summary>
	public static string SplitPadName(string name, double cost, int width)
	{
		string price = cost.ToString();
		return name.PadRight(width - price.Length) + price;
	}

	/// <summary>
	/// Two or three syllables, never a name given before in this run.
	/// </summary>
	public static string GetUniqueStarName()
	{
		string name;
		do
		{
			name = m_Syllables[Random(m_Syllables.Length)] + m_Syllables[Random(m_Syllables.Length)];
			if (RandomBool())
				name += m_Syllables[Random(m_Syllables.Length)];
			name = Char.ToUpper(name[0]) + name.Substring(1);
		}
		while (!m_StarNames.Add(name));
		return name;
	}
}

/// <summary>
/// Read-only contract for an integer point with X, Y and Z coordinates.
/// </summary>
public interface IPoint3D
{
	int X { get; }
	int Y { get; }
	int Z { get; }
}

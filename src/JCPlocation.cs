/// <summary>
/// Plain data holder for a floor number and an x, y, z position.
/// </summary>
public class JCPlocation
{
	public int floor;
	public double x, y, z;
}

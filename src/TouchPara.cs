/// <summary>
/// Plain data holder of four doubles named x, y, r and s.
/// </summary>
public class TouchPara
{
	public double x;
	public double y;
	public double r;
	public double s;
}

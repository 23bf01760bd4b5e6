/// <summary>
/// Lists the curve kinds a spline path can use, from straight lines to Catmull-Rom.
/// </summary>
public enum GoSplineType
{
	StraightLine,
	QuadraticBezier,
	CubicBezier,
	CatmullRom
}

/// <summary>
/// Names the update phases a tween may run in, including one ignoring time scale.
/// </summary>
public enum GoUpdateType
{
	Update,
	LateUpdate,
	FixedUpdate,
	TimeScaleIndependentUpdate
}

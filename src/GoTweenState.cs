/// <summary>
/// Names the four states a tween can report, from running to destroyed.
/// </summary>
public enum GoTweenState
{
	Running,
	Paused,
	Complete,
	Destroyed
}

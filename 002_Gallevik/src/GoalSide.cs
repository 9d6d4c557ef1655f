/// <summary>
/// The side of the field the team attacks, as read from the visible landmarks.
/// </summary>
public enum GoalSide
{
	LEFT,
	RIGHT,
}

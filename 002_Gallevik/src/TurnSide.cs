/// <summary>
/// The side a turn goes to. Left turns counterclockwise and Right clockwise. The small turn's
/// circling sides are chosen on the same tests as Left and Right (ball bearing above zero, or a
/// heading error of zero or more, gives Left and Move_RightCircle) and take the same kick pose, so
/// they share their values. The walk ramp-down's small-turn names follow the kick pose each circling
/// side holds (Move_RightCircle and SMALLTURN_CLOCKWISE both take the left kick pose).
/// </summary>
public enum TurnSide
{
	None,
	Left,
	Right,
	Move_RightCircle = Left,
	Move_LeftCircle = Right,
	TURN_CLOCKWISE = Right,
	TURN_COUNTERCLOCKWISE = Left,
	SMALLTURN_CLOCKWISE = Move_RightCircle,
	SMALLTURN_COUNTERCLOCKWISE = Move_LeftCircle,
}

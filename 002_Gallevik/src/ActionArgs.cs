/// <summary>
/// The lying orientation read from the accelerometer. FORWARD is upright. ClassifyDirection gives
/// RIGHT for Y at or below -3 (face down, played with the belly table) and LEFT for Y at or above 3
/// (face up, played with the back table); BACKRIGHT and BACKLEFT are the two sides.
/// </summary>
public enum ActionArgs
{
	None,
	OnBelly,
	OnBack,
	OnLeftSide,
	OnRightSide,
	FORWARD = None,
	RIGHT = OnBelly,
	LEFT = OnBack,
	BACKRIGHT = OnRightSide,
	BACKLEFT = OnLeftSide,
}

/// <summary>
/// Each role has an explicit value, so reordering members never changes its number. Unassigned is
/// 12, one past the last real role.
/// </summary>
public enum PlayerRole
{
	Attacker = 0,
	LeftSupport = 1,
	RightSupport = 2,
	MidSupport = 3,
	LeftMidfield = 4,
	RightMidField = 5,
	LeftDefense = 6,
	RightDefense = 7,
	CenterDefense = 8,
	Goalie = 9,
	LeftForward = 10,
	RightForward = 11,
	Unassigned = 12,
}
public enum PlayerTask
{
	FaceBall,
	FaceFront,
	ApproachBall,
	ApproachPoint,
	DribbleTowardsGoal,
	ClearBall,
	ClearBallDefender ,
	BlockPath,
	GoBehindBall,
	TakeHomePosition,
	ReturntoField,
	AvoidOwnGoal,
	GotoD,
	BlockGoalGoalie,
	SideWalkGoalie,
	ClearAttackerPath,
	TowardsTargetAvoidObstacle,
	Stop,
	Discard,
}
/// <summary>
/// Values follow declaration order, so adding a member mid-list renumbers every motion after it.
/// </summary>
public enum PlayerMotion
{
	Idle,
	WalkTo,
	WalkToFast,
	SideWalkLeft,
	SideWalkRight,
	BackWalk,
	backwalkTo_preserved,
	Turn,
	SmallTurn,
	SmallTurnBP,
	TurnTowardsBall,
	TurnTowardsBall2,
	GetupFromBack,
	GetupFromBelly,
	Stop,
	KickLeft,
	KickLeftLong,
	KickRight,
	RightDeltaKick,
	LeftDeltaKick,
	BackKickRight,
	BackKickLeft,
	SKickLeft,
	SKickRight,
	FPassRight,
	FPassLeft,
	DiveLeft,
	DiveRight,
	CanSwitch,
	DynamicLeftTurnBW,
	DynamicRightTurnBW, 
	DynamicLeftTurn, 
	DynamicRightTurn, 
}

/*
 * Command tagged with the GoBehindBall task holding one target point, which overloaded Target
 * methods return or replace.
 */
using TinMan;

/// <summary>
/// 球员定位到指定的球后
/// </summary>
sealed class GoBehindBallAction : Command
{
	private Vector3 target;

	public GoBehindBallAction(Vector3 target) :
        base(PlayerTask.GoBehindBall)
	{
		this.target = target;
	}

	public Vector3 Target()
	{
		return this.target;
	}

	public void Target(Vector3 value)
	{
		this.target = value;
	}
} // GoBehindBallAction

/*
 * Command tagged with the BlockPath task that carries one target point, read or replaced through
 * overloaded Target methods.
 */
using TinMan;

/// <summary>
/// 一个角色守门员使用施法阻止球的轨迹
/// </summary>
sealed class BlockPathAction : Command
{
	private Vector3 target;

	public BlockPathAction(Vector3 target) :
        base(PlayerTask.BlockPath)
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
} // BlockPathAction

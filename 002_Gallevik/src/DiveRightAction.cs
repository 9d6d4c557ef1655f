/// <summary>
/// 向右滑动
/// </summary>
sealed class DiveRightAction : ValueWrapper
{
	public DiveRightAction()
	{
		// The action has no parameters; the motion value alone selects the dive.
		this.Value = PlayerMotion.DiveRight;
	}
} // DiveRightAction

/// <summary>
/// 撤消足球扑倒动作
/// </summary>
sealed class GetupFromBellyAction : ValueWrapper
{
	public GetupFromBellyAction()
	{
		// The action has no parameters; the motion value alone selects the get-up.
		this.Value = PlayerMotion.GetupFromBelly;
	}
} // GetupFromBellyAction

using TinMan;

/// <summary>
/// 停止移动球员
/// </summary>
sealed class StopAction : ValueWrapper
{
    /// <summary>
    /// 缺省构造函数
    /// </summary>
	public StopAction()
	{
		// The action has no parameters; the motion value alone identifies it.
		this.Value = PlayerMotion.Stop;
	}
} // StopAction

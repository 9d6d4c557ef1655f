/// <summary>
/// Constructor sets Value to PlayerMotion.LeftDeltaKick, so each instance carries that motion.
/// </summary>
internal sealed class LeftDeltaKickAction : ValueWrapper {
	public LeftDeltaKickAction() {
		Value = PlayerMotion.LeftDeltaKick;
	}
}

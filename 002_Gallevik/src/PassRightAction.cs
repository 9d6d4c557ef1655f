/// <summary>
/// Constructor sets Value to PlayerMotion.FPassRight, so each instance carries that motion.
/// </summary>
internal sealed class PassRightAction : ValueWrapper {
	public PassRightAction() {
		Value = PlayerMotion.FPassRight;
	}
}

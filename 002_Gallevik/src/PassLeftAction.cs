/// <summary>
/// Constructor sets Value to PlayerMotion.FPassLeft, so each instance carries that motion.
/// </summary>
internal sealed class PassLeftAction : ValueWrapper {
	public PassLeftAction() {
		Value = PlayerMotion.FPassLeft;
	}
}

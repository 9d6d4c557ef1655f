/// <summary>
/// Constructor sets Value to PlayerMotion.DiveLeft, so each instance carries that motion.
/// </summary>
internal sealed class DiveLeftAction : ValueWrapper {
	public DiveLeftAction() {
		Value = PlayerMotion.DiveLeft;
	}
}

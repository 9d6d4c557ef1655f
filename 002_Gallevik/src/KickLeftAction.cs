/// <summary>
/// Constructor sets Value to PlayerMotion.KickLeft, so each instance carries that motion.
/// </summary>
internal sealed class KickLeftAction : ValueWrapper {
	public KickLeftAction() {
		Value = PlayerMotion.KickLeft;
	}
}

/// <summary>
/// An action whose value is always PlayerMotion.KickLeft, set at construction.
/// </summary>
internal sealed class KickLeftAction2 : ValueWrapper {
	public KickLeftAction2() {
		Value = PlayerMotion.KickLeft;
	}
}

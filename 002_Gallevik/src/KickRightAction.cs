/// <summary>
/// A sealed ValueWrapper whose constructor sets Value to PlayerMotion.KickRight.
/// </summary>
internal sealed class KickRightAction : ValueWrapper {
    public KickRightAction() {
        Value = PlayerMotion.KickRight;
    }
}

/// <summary>
/// A sealed ValueWrapper whose constructor sets Value to PlayerMotion.BackKickRight.
/// </summary>
internal sealed class BackKickRightAction : ValueWrapper {
    public BackKickRightAction() {
        Value = PlayerMotion.BackKickRight;
    }
}

internal sealed class RightKickBinding : ValueWrapper {
    public RightKickBinding() {
        // Binds this action to the right-foot kick, set when constructed.
        Value = PlayerMotion.KickRight;
    }
}

internal sealed class BackKickRightBinding : ValueWrapper {
    public BackKickRightBinding() {
        // Binds this action to the backward right-foot kick, set when constructed.
        Value = PlayerMotion.BackKickRight;
    }
}

using TinMan;

/// <summary>
/// Wrapper whose value is always the right delta kick motion.
/// </summary>
class RightDeltaKickPlayer : ValueWrapper
{
    public RightDeltaKickPlayer() : base()
    {
        Value = PlayerMotion.RightDeltaKick;
    }
}

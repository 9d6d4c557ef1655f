using TinMan;

/// <summary>
/// Wrapper whose value is always the back kick left motion.
/// </summary>
class BackKickLeftPlayer : ValueWrapper
{
    public BackKickLeftPlayer():base()
    {
        Value = PlayerMotion.BackKickLeft;
    }

}//class BackKickLeftPlayer

/*
 * A ValueWrapper whose Value is preset to the right delta kick motion.
 */
using TinMan;

class RightDeltaKickAction : ValueWrapper
{
    public RightDeltaKickAction() : base()
    {
        Value = PlayerMotion.RightDeltaKick;
    }
}

/*
 * A ValueWrapper whose Value is preset to the left back kick motion.
 */
using TinMan;

class BackKickLeftAction : ValueWrapper
{
    public BackKickLeftAction():base()
    {
        Value = PlayerMotion.BackKickLeft;
    }

}//class BackKickLeftAction

/*
 * Wraps the KickLeftLong motion, assigned once in the constructor and returned unchanged
 * afterwards.
 */
using weka.core;

sealed class KickLeftLongAction : ValueWrapper
{
    public KickLeftLongAction()
    {
        Value = PlayerMotion.KickLeftLong;
    }

}

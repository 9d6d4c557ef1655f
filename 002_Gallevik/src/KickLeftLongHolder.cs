using weka.core;

sealed class KickLeftLongHolder : ValueWrapper
{
    public KickLeftLongHolder()
    {
        // Set once here; nothing in this sealed class changes it later.
        Value = PlayerMotion.KickLeftLong;
    }

}

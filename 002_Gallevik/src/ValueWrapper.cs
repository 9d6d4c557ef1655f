using C;
using System;
using weka.core;

abstract class ValueWrapper
{
    protected PlayerMotion Value;

    protected ValueWrapper() { }

    /// <summary>
    /// Depends on a subclass constructor having assigned Value before this runs.
    /// </summary>
    public override String ToString()
    {
        return Value.ToString();
    }
}

/*
 * Base that holds one PlayerMotion assigned by subclass constructors; GetMotion returns it and
 * ToString delegates to it.
 */
using System;
using weka.core;

abstract class ValueWrapper
{
    protected PlayerMotion Value;
    public PlayerMotion GetMotion() { return Value; }

    protected ValueWrapper() { }

    public override String ToString()
    {
        return Value.ToString();
    }
}

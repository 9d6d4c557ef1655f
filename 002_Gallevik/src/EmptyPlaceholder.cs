/*
 * Declares a class with no fields and a constructor that does nothing.
 */
using TinMan;

class EmptyPlaceholder
{
    public EmptyPlaceholder()
    {
    }
}

/// <summary>
/// Every new idle action reports Idle until another motion is assigned.
/// </summary>
sealed class IdleAction : ValueWrapper
{
    public IdleAction()
        : base()
    {
        // Initialize to Idle state
        Value = PlayerMotion.Idle;
    }
}

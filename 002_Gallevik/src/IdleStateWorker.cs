/// <summary>
/// Every new worker reports Idle until another motion is assigned.
/// </summary>
sealed class IdleStateWorker : ValueWrapper
{
    public IdleStateWorker()
        : base()
    {
        // Initialize to Idle state
        Value = PlayerMotion.Idle;
    }
}

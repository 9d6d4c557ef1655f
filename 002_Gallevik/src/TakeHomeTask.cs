/*
 * A Command for the TakeHomePosition task that carries a target position, readable and replaceable
 * after construction.
 */
using TinMan;

class TakeHomeTask : Command
{
    Vector3 targetPosition;
    public TakeHomeTask(Vector3 position) : base(PlayerTask.TakeHomePosition)
    {
        targetPosition = position;
    }

    public Vector3 GetTargetPosition()
    {
        return targetPosition;
    }

    public void SetTargetPosition(Vector3 value)
    {
        targetPosition = value;
    }
}//class TakeHomeTask

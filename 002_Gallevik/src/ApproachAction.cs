/// <summary>
/// Command that carries one target point for the ApproachPoint task; the point can be read or
/// replaced later, and both the base constructor and InitaliseProperties set the kind to
/// ApproachPoint.
/// </summary>
sealed class ApproachAction : Command
{
    private TinMan.Vector3 point;

    public ApproachAction(TinMan.Vector3 point) : base(PlayerTask.ApproachPoint)
    {
        InitaliseProperties();
        this.point = point;
    }

    public TinMan.Vector3 Target()
    {
        return point;
    }

    public void Target(TinMan.Vector3 point)
    {
        this.point = point;
    }

    private void InitaliseProperties()
    {
        type = PlayerTask.ApproachPoint;
    }
}

/*
 * Holds command data only: a steering command that stores a start and a target position under the
 * TowardsTargetAvoidObstacle task, and two kick wrappers that each fix Value to one side-kick
 * motion. No steering is computed here.
 */
using TinMan;

internal sealed class SteerToTargetBehaviour : Command
{

    #region Private members

    private Vector3 c_target;

    private Vector3 c_self;


    #endregion

    #region Constructor

    /// <summary>
    /// Both positions are kept as given and are only read back or replaced through the getters and
    /// setters; init assigns the same task the base call receives.
    /// </summary>
    public SteerToTargetBehaviour(Vector3 self, Vector3 target)
        : base(PlayerTask.TowardsTargetAvoidObstacle)
    {
        init();
        c_self = self;
        c_target = target;
    }

    public Vector3 GetStartPosition()
    {
        return c_self;
    }

    public void SetStartPosition(Vector3 self)
    {
        c_self = self;
    }

    public Vector3 GetTargetPosition()
    {
        return c_target;
    }

    public void SetTargetPosition(Vector3 target)
    {
        c_target = target;
    }

    private void init()
    {
        type = PlayerTask.TowardsTargetAvoidObstacle;
    }

    #endregion
}

/// <summary>
/// Only fixes Value to one kick motion; SideKickRightAction below differs only in the motion it holds.
/// </summary>
internal sealed class SideKickLeftAction : ValueWrapper
{
    #region Constructor
    public SideKickLeftAction()
    {
        Value = PlayerMotion.SKickLeft;
    }
    #endregion
}

internal sealed class SideKickRightAction : ValueWrapper
{
    #region Constructor
    public SideKickRightAction()
    {
        Value = PlayerMotion.SKickRight;
    }
    #endregion
}

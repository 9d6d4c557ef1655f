/*
 * Part of WalkController that holds a distance-driven dive pose routine and per-gait lookup
 * tables. DiveRight sends hinge targets through HingeControlFunctions and classifies the call as
 * FIELD_PLAYER or GOALIE, with the pose estimate used in one check. GetGain and GetDuration map a
 * gait to a fixed integer and return -1 for any gait not listed; Loops and SumGridToEnd both
 * return GetGain. IsNear2 is a planar proximity test.
 */
using System;
using TinMan;

sealed partial class WalkController
{
    /// <summary>
    /// Sets a pose from distance thresholds, then picks a result. The thresholds are separate ifs,
    /// not else-ifs: 30 splits the first two blocks, so exactly one of them runs. Above 150 a
    /// second RAJ1 target is added, and above 200 an extra return can fire. A NaN distance fails
    /// every comparison, so no pose is set and GOALIE is returned.
    /// </summary>
    public StepResult DiveRight(double distance, Vector3 position)
    {

        // At or below 30 only seven joints get targets, with third arguments of 20, 15 or 5
        // depending on the joint.
        if (distance <= 30)
        {
            HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromDegrees(100), 20);
            HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromDegrees(-100), 20);

            HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromDegrees(-25), 20);

            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(25), 15);
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(25), 5);

            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(25), 15);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(45), 5);

        }
        // Above 30, twenty joints are sent with third argument 5. All go to 0 degrees except RAJ1,
        // LAJ1 and RAJ2, which get the same angles as in the block above.
        if (distance > 30)
        {
            HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromDegrees(100), 5);
            HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromDegrees(-100), 5);

            HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromDegrees(-25), 5);

            HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromDegrees(0), 5);

            HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromDegrees(0), 5);

            HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromDegrees(0), 5);

            HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromDegrees(0), 5);
            HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromDegrees(0), 5);
        }

        if (distance > 150)
        {
            HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromDegrees(-120), 25);
        }

        if (distance > 200)
        {
            // Above 200, GOALIE is returned early only when the pose estimate lies more than 1
            // from position. Example: distance 300 with the estimate 0.5 away falls through to
            // FIELD_PLAYER; the same distance with the estimate 2 away gives GOALIE.
            if (Geometry.Distance(pose.GetEstimatedPosition(), position) > 1)
            {
                return StepResult.GOALIE;
            }
        }

        // Any distance below 850 that reaches here gives FIELD_PLAYER; 850 and above gives GOALIE.
        if (distance < 850)
        {
            return StepResult.FIELD_PLAYER;
        }

        return StepResult.GOALIE;
    }

    /// <summary>
    /// Both names return the GetGain value for the gait, for example 10 for TurnTowardsBall.
    /// </summary>
    public int Loops(PlayerMotion gait) { return GetGain(gait); }
    public int SumGridToEnd(PlayerMotion gait) { return GetGain(gait); }

    /// <summary>
    /// Side walks share 10, and the three turn gaits share 5 with WalkTo; -1 is returned for any
    /// gait not listed.
    /// </summary>
    public int GetGain(PlayerMotion gait)
    {
        if (gait == PlayerMotion.WalkTo)
        {
            return 5;
        }
        else if (gait == PlayerMotion.WalkToFast)
        {
            return 15;
        }
        else if (gait == PlayerMotion.BackWalk)
        {
            return 20;
        }
        else if (gait == PlayerMotion.SideWalkLeft || gait == PlayerMotion.SideWalkRight)
        {
            return 10;
        }
        else if (gait == PlayerMotion.Turn || gait == PlayerMotion.SmallTurn || gait == PlayerMotion.SmallTurnBP)
        {
            return 5;
        }
        else if (gait == PlayerMotion.TurnTowardsBall)
        {
            return 10;
        }

        return -1;
    }

    /// <summary>
    /// WalkToFast has the largest duration, 300. Side walks, turns and TurnTowardsBall share 50,
    /// WalkTo and BackWalk get 100, and -1 is returned for any other gait.
    /// </summary>
    public int GetDuration(PlayerMotion gait)
    {
        if (gait == PlayerMotion.WalkTo)
        {
            return 100;
        }
        else if (gait == PlayerMotion.WalkToFast)
        {
            return 300;
        }
        else if (gait == PlayerMotion.BackWalk)
        {
            return 100;
        }
        else if (gait == PlayerMotion.SideWalkLeft || gait == PlayerMotion.SideWalkRight)
        {
            return 50;
        }
        else if (gait == PlayerMotion.Turn || gait == PlayerMotion.SmallTurn || gait == PlayerMotion.SmallTurnBP)
        {
            return 50;
        }
        else if (gait == PlayerMotion.TurnTowardsBall)
        {
            return 50;
        }

        return -1;
    }

    public bool IsNear2(Vector3 currentPosition, Vector3 target)
    {
        double agentPosX = currentPosition.X;
        double agentPosY = currentPosition.Y;
        double targetX = target.X;
        double targetY = target.Y;

        // Compares the squared XY distance with 0.04² = 0.0016, so no square root is taken and Z
        // is ignored. Example: offsets (0.03, 0.02) give 0.0013, which is true; (0.04, 0) gives
        // exactly 0.0016, which is false because the test is strict.
        double error = 0.04;
        if ((Math.Pow(agentPosX - targetX, 2) + Math.Pow(agentPosY - targetY, 2)) < Math.Pow(error, 2))
        {
            return true;
        }

        return false;
    }

}

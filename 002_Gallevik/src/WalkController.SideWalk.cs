using System;
using System.Linq;


using TinMan;

using Vector3 = TinMan.Vector3;

/**
 * <summary>
 * Joint level gaits and poses for the Nao body.
 * </summary>
 */
internal sealed partial class WalkController
{
    #region Moves

    /// <summary>
    /// Walking gait whose gain ramps up over the first cycles unless a fixed gain is requested
    /// </summary>
    /// <param name="context">Reference to the simulation context</param>
    /// <param name="percepts">A set of percepts - these contain all the information perceived by the agent</param>
    /// <param name="cycle">The current simulation cycle, each agent cycle is 20ms (50Hz)</param>
    /// <param name="time">Not used, the time is taken from the cycle</param>
    /// <param name="ballPosition">Global position of the ball</param>
    /// <param name="maxGain">The gain to use, or the base of the ramp</param>
    /// <param name="yaw">Not used</param>
    /// <param name="useGivenGain">Use maxGain as it is instead of ramping</param>
    /// <returns>The state of the step</returns>
    public StepResult ApplyStandPose(ISimulationContext context, PerceptorState percepts, int cycle, double time, Vector3 ballPosition, double maxGain, double yaw, bool useGivenGain)
    {

        // Angular frequency for a 0.32 s stride. At 50 cycles per second, one full period takes 16
        // cycles.
        double angularFrequency = 2 * Math.PI / 0.32;
        // Time in seconds taken from the cycle, so cycle 50 is 1.0 s; the gait phase starts over
        // whenever the cycle count does.
        double seconds = cycle / 50.0;

        double gain;
        if (!useGivenGain)
        {
            // Ramps in steps of 20 cycles (0.4 s); with maxGain 6 the gain runs 1, 2, 3, 4, 5.
            // From cycle 100 on it is the literal 6, whatever maxGain is.
            if (cycle < 20)
                gain = maxGain - 5;
            else if (cycle < 40)
                gain = maxGain - 4;
            else if (cycle < 60)
                gain = maxGain - 3;
            else if (cycle < 80)
                gain = maxGain - 2;
            else if (cycle < 100)
                gain = maxGain - 1;
            else
                gain = 6;
        }
        else
        {
            gain = maxGain;
        }
        // Stores the gain actually used, so callers can read it after this cycle.
        Gain = gain;

        // Slot layout for the forward gaits: 0 LLJ1, 1/2 LLJ3/RLJ3, 3/4 LLJ2/RLJ2, 5/6 LLJ4/RLJ4,
        // 7/8 LLJ5/RLJ5, 9/10 LLJ6/RLJ6. targetAngles and angleErrors use the same slots, so each
        // speed assignment below must read the matching index.
        currentAngles[0] = robot.LLJ1.Angle.Radians;
        currentAngles[1] = robot.LLJ3.Angle.Radians;
        currentAngles[2] = robot.RLJ3.Angle.Radians;
        currentAngles[3] = robot.LLJ2.Angle.Radians;
        currentAngles[4] = robot.RLJ2.Angle.Radians;
        currentAngles[5] = robot.LLJ4.Angle.Radians;
        currentAngles[6] = robot.RLJ4.Angle.Radians;
        currentAngles[7] = robot.LLJ5.Angle.Radians;
        currentAngles[8] = robot.RLJ5.Angle.Radians;
        currentAngles[9] = robot.LLJ6.Angle.Radians;
        currentAngles[10] = robot.RLJ6.Angle.Radians;

        // Arms are held in a fixed pose during the walk, the same as in both ready poses.
        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-2.0), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-2.0), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromRadians(-1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromRadians(1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-0.52), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(0.52), gain);

        targetAngles[0] = -0.02;
        // The two hips are half a period apart (minus and plus half pi), so one is at the top of
        // its swing while the other is at the bottom. Range -0.185 to 0.905 rad.
        targetAngles[1] = .36 + 0.545 * Math.Sin(angularFrequency * seconds - Math.PI / 2 + .07);
        targetAngles[2] = .36 + 0.545 * Math.Sin(angularFrequency * seconds + Math.PI / 2 + .07);
        targetAngles[3] = 0.03;
        targetAngles[4] = -0.03;
        // The knees are also pi apart; each swings between -1.17 and -0.44 rad.
        targetAngles[5] = -0.805 + 0.365 * Math.Sin(angularFrequency * seconds + .14);
        targetAngles[6] = -0.805 + 0.365 * Math.Sin(angularFrequency * seconds + Math.PI + .14);
        // The ankles swing between 0.11 and 0.78 rad; the 1.09 offset shifts them against the hips
        // and knees.
        targetAngles[7] = .445 + 0.335 * Math.Sin(angularFrequency * seconds + Math.PI / 2 + 1.09);
        targetAngles[8] = .445 + 0.335 * Math.Sin(angularFrequency * seconds - Math.PI / 2 + 1.09);
        targetAngles[9] = -0.03;
        targetAngles[10] = 0.03;




        // Proportional control: the desired speed in rad/s is the gain times the angle error, so
        // gain 6 and an error of 0.1 rad give 0.6 rad/s. Slot 0 is computed, but LLJ1 and RLJ1 are
        // set by position below.
        for (int i = 0; i < 11; ++i)
            angleErrors[i] = gain * (targetAngles[i] - currentAngles[i]);
        HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromRadians(-0.02), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromRadians(-0.02), gain);
        robot.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[3]);
        robot.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[4]);
        robot.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[1]);
        robot.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[2]);
        robot.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[5]);
        robot.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[6]);
        robot.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[7]);
        robot.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[8]);
        robot.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[9]);
        robot.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[10]);

        return StepResult.Moving;
    }

    /// <summary>
    /// Faster walking gait whose gain steps up over the first cycles unless a fixed gain is requested
    /// </summary>
    /// <param name="context">Reference to the simulation context</param>
    /// <param name="percepts">A set of percepts - these contain all the information perceived by the agent</param>
    /// <param name="cycle">The current simulation cycle, each agent cycle is 20ms (50Hz)</param>
    /// <param name="time">The time in seconds that drives the gait</param>
    /// <param name="ballPosition">Global position of the ball</param>
    /// <param name="maxGain">The gain to use when useGivenGain is set</param>
    /// <param name="yaw">Not used</param>
    /// <param name="useGivenGain">Use maxGain as it is instead of stepping up</param>
    /// <returns>The state of the step</returns>
    public StepResult ApplyAlternateStandPose(ISimulationContext context, PerceptorState percepts, int cycle, double time, Vector3 ballPosition, double maxGain, double yaw, bool useGivenGain)
    {

        double angularFrequency = 2 * Math.PI / 0.32;
        // Unlike ApplyStandPose, the phase follows time, so the caller owns the gait clock; a
        // time that does not advance freezes the targets.
        double seconds = time;

        double gain;
        if (!useGivenGain)
        {
            // Steps the gain through 4, 5 and 6 for cycles below 40, below 60 and after; maxGain
            // is read only when useGivenGain is set.
            if (cycle < 40)
                gain = 4;
            else if (cycle < 60)
                gain = 5;
            else
                gain = 6;
        }
        else
        {
            gain = maxGain;
        }
        Gain = gain;

        currentAngles[0] = robot.LLJ1.Angle.Radians;
        currentAngles[1] = robot.LLJ3.Angle.Radians;
        currentAngles[2] = robot.RLJ3.Angle.Radians;
        currentAngles[3] = robot.LLJ2.Angle.Radians;
        currentAngles[4] = robot.RLJ2.Angle.Radians;
        currentAngles[5] = robot.LLJ4.Angle.Radians;
        currentAngles[6] = robot.RLJ4.Angle.Radians;
        currentAngles[7] = robot.LLJ5.Angle.Radians;
        currentAngles[8] = robot.RLJ5.Angle.Radians;
        currentAngles[9] = robot.LLJ6.Angle.Radians;
        currentAngles[10] = robot.RLJ6.Angle.Radians;

        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-2.0), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-2.0), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromRadians(-1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromRadians(1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-0.52), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(0.52), gain);

        targetAngles[0] = -0.02;
        // Hips swing between -0.02 and 0.82 rad, a narrower band around a higher centre than in
        // ApplyStandPose.
        targetAngles[1] = .4 + 0.42 * Math.Sin(angularFrequency * seconds - Math.PI / 2 + .07);
        targetAngles[2] = .4 + 0.42 * Math.Sin(angularFrequency * seconds + Math.PI / 2 + .07);
        targetAngles[3] = 0.03;
        targetAngles[4] = -0.03;
        targetAngles[7] = .4 + 0.335 * Math.Sin(angularFrequency * seconds + Math.PI / 2 + .95);
        targetAngles[8] = .4 + 0.335 * Math.Sin(angularFrequency * seconds - Math.PI / 2 + .95);
        targetAngles[9] = -0.03;
        targetAngles[10] = 0.03;

        // Larger knee swing than in ApplyStandPose, -1.33 to -0.28 rad, with the phase shifted
        // back by 0.36 rad.
        targetAngles[5] = -0.805 + 0.525 * Math.Sin(angularFrequency * seconds - 0.36); 
        targetAngles[6] = -0.805 + 0.525 * Math.Sin(angularFrequency * seconds + Math.PI - 0.36);


        for (int i = 0; i < 11; ++i)
            angleErrors[i] = gain * (targetAngles[i] - currentAngles[i]);
        // RLJ1 also takes slot 0, the error measured on LLJ1, so both joints get the same speed.
        robot.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[0]);
        robot.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[0]);
        robot.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[3]);
        robot.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[4]);
        robot.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[1]);
        robot.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[2]);
        robot.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[5]);
        robot.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[6]);
        robot.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[7]);
        robot.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[8]);
        robot.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[9]);
        robot.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[10]);

        return StepResult.Moving;
    }


    /// <summary>
    /// Approaches the ball until the sequence is finished
    /// </summary>
    /// <param name="context">Reference to the simulation context</param>
    /// <param name="percepts">A set of percepts - these contain all the information perceived by the agent</param>
    /// <param name="cycle">The current simulation cycle, each agent cycle is 20ms (50Hz)</param>
    /// <param name="time">The total simulation time</param>
    /// <param name="ballPosition">Global position of the ball</param>
    /// <param name="gain">The gain passed on to the approach</param>
    /// <param name="yaw">The yaw passed on to the approach</param>
    /// <param name="useGivenGain">Passed on to the approach</param>
    /// <returns>What this player is doing</returns>
    public StepResult Turn(ISimulationContext context, PerceptorState percepts, int cycle, double time, Vector3 ballPosition, double gain, double yaw, bool useGivenGain)
    {

        // Cycle 1 marks a fresh run and clears Finished and LastStep. A run that begins at any
        // other cycle keeps the state left by the previous run.
        if (cycle == 1)
        {
            LastStep = 0;
            Finished = false;
        }


        // Once Finished is set, the approach is no longer called and every later call returns
        // Completed.
        if (!Finished)
        {
            // The approach's own result is discarded; this method reports Moving for as long as it
            // is unfinished.
            ApproachBall(context, percepts, cycle, time, ballPosition, gain, yaw, useGivenGain);
            LastStep = cycle;
            return StepResult.Moving;
        }
        return StepResult.Completed;
    }

    /// <summary>
    /// Side stepping gait towards the side of the ball
    /// </summary>
    /// <param name="context">Reference to the simulation context</param>
    /// <param name="percepts">A set of percepts - these contain all the information perceived by the agent</param>
    /// <param name="cycle">The current simulation cycle, each agent cycle is 20ms (50Hz)</param>
    /// <param name="time">Not used, the time is taken from the cycle</param>
    /// <param name="ballPosition">Global position of the ball</param>
    /// <param name="gain">How fast the joints follow the gait</param>
    /// <returns>The state of the step</returns>
    public StepResult ApplySideSwayPose(ISimulationContext context, PerceptorState percepts, int cycle, double time, Vector3 ballPosition, double gain)
    {
        // The side is chosen again every cycle from the ball's Y against the robot's estimated Y;
        // equal values pick Right.
        if (ballPosition.Y > pose.GetEstimatedPosition().Y)
            Phase = TurnSide.Left;
        else
            Phase = TurnSide.Right;

        // 0.44 s period, 22 cycles per stride.
        double angularFrequency = 2 * Math.PI / 0.44;
        double seconds = cycle / 50.0;

        // The side gaits use a different slot layout: 0 LAJ1, 1 RAJ1, 2 LLJ1, 13 RLJ1, 3/4
        // LLJ3/RLJ3, 5/6 LLJ2/RLJ2, 7/8 LLJ4/RLJ4, 9/10 LLJ5/RLJ5, 11/12 LLJ6/RLJ6. An index means
        // the same joint only within one method.
        currentAngles[0] = robot.LAJ1.Angle.Radians;
        currentAngles[1] = robot.RAJ1.Angle.Radians;
        currentAngles[2] = robot.LLJ1.Angle.Radians;
        currentAngles[13] = robot.RLJ1.Angle.Radians;
        currentAngles[3] = robot.LLJ3.Angle.Radians;
        currentAngles[4] = robot.RLJ3.Angle.Radians;
        currentAngles[5] = robot.LLJ2.Angle.Radians;
        currentAngles[6] = robot.RLJ2.Angle.Radians;
        currentAngles[7] = robot.LLJ4.Angle.Radians;
        currentAngles[8] = robot.RLJ4.Angle.Radians;
        currentAngles[9] = robot.LLJ5.Angle.Radians;
        currentAngles[10] = robot.RLJ5.Angle.Radians;
        currentAngles[11] = robot.LLJ6.Angle.Radians;
        currentAngles[12] = robot.RLJ6.Angle.Radians;

        // LLJ1 and RLJ1 targets are half a period apart and move between -0.15 and 0.05 rad.
        targetAngles[2] = -0.05 - 0.1 * Math.Sin(angularFrequency * seconds + Math.PI / 2 + 1);
        targetAngles[13] = -0.05 - 0.1 * Math.Sin(angularFrequency * seconds - Math.PI / 2 + 1);
        targetAngles[3] = 0.615;
        targetAngles[4] = 0.615;
        targetAngles[7] = -0.9;
        targetAngles[8] = -0.9;
        targetAngles[9] = 0.3;
        targetAngles[10] = 0.3;

        if (Phase == TurnSide.Left)
        {
            // LLJ2 and LLJ6 carry opposite offsets of 0.256 and swing with opposite sign, with
            // phase shifts of 1.5 and 0.3 rad. The right leg uses the same amplitude shifted by
            // pi.
            targetAngles[5] = 0.256 + 0.4 * Math.Sin(angularFrequency * seconds + Math.PI / 2 - 1.5);
            targetAngles[6] = -0.256 + 0.4 * Math.Sin(angularFrequency * seconds - Math.PI + 1.5);
            targetAngles[11] = -0.256 - 0.4 * Math.Sin(angularFrequency * seconds + Math.PI / 2 - 0.3);
            targetAngles[12] = 0.256 - 0.4 * Math.Sin(angularFrequency * seconds - Math.PI + 0.3);
        }
        else if (Phase == TurnSide.Right)
        {
            // The Right branch swaps the left and right formulas and then negates all four
            // targets, mirroring the Left branch, so the two branches must be changed together.
            targetAngles[6] = 0.256 + 0.4 * Math.Sin(angularFrequency * seconds + Math.PI / 2 - 1.5);
            targetAngles[5] = -0.256 + 0.4 * Math.Sin(angularFrequency * seconds - Math.PI + 1.5);
            targetAngles[12] = -0.256 - 0.4 * Math.Sin(angularFrequency * seconds + Math.PI / 2 - 0.3);
            targetAngles[11] = 0.256 - 0.4 * Math.Sin(angularFrequency * seconds - Math.PI + 0.3);
            // Negation must follow all four assignments, because each slot is written only once
            // above.
            targetAngles[5] = -targetAngles[5];
            targetAngles[6] = -targetAngles[6];
            targetAngles[11] = -targetAngles[11];
            targetAngles[12] = -targetAngles[12];
        }

        // Runs over 18 slots although this layout fills only 0 to 13, so the three shared arrays
        // must hold at least 18 entries; the errors in slots 14 to 17 are never sent to a joint
        // here.
        for (int i = 0; i < 18; ++i)
            angleErrors[i] = gain * (targetAngles[i] - currentAngles[i]);

        // Arms are held lower and more bent than in the forward gaits.
        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-0.5), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-0.5), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.8), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.8), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-1.2), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(1.2), gain);
        robot.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[5]);
        robot.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[6]);
        robot.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[11]);
        robot.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[12]);
        robot.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[3]);
        robot.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[4]);
        robot.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[7]);
        robot.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[8]);
        robot.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[9]);
        robot.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[10]);

        return StepResult.Moving;
    }

    /// <summary>
    /// Side stepping gait to the left, starting from the ready pose
    /// </summary>
    /// <param name="context">Reference to the simulation context</param>
    /// <param name="percepts">A set of percepts - these contain all the information perceived by the agent</param>
    /// <param name="cycle">The current simulation cycle, each agent cycle is 20ms (50Hz)</param>
    /// <param name="time">Not used, the time is taken from the cycle</param>
    /// <param name="ballPosition">Global position of the ball</param>
    /// <param name="gain">How fast the joints follow the gait</param>
    /// <returns>The state of the step</returns>
    public StepResult SideWalkLeft(ISimulationContext context, PerceptorState percepts, int cycle, double time, Vector3 ballPosition, double gain)
    {
        // 0.45 s period, 22.5 cycles per stride, so the phase does not repeat on a whole cycle.
        double angularFrequency = 2 * Math.PI / 0.45;
        double seconds = cycle / 50.0;

        // For the first 20 cycles (0.4 s), the body is brought into the ready pose at gain 2
        // before stepping starts.
        if (cycle < 20)
        {
            MoveToReadyPose2(2.0);
        }
        else
        {
            currentAngles[0] = robot.LAJ1.Angle.Radians;
            currentAngles[1] = robot.RAJ1.Angle.Radians;
            currentAngles[2] = robot.LLJ1.Angle.Radians;
            currentAngles[13] = robot.RLJ1.Angle.Radians;
            currentAngles[3] = robot.LLJ3.Angle.Radians;
            currentAngles[4] = robot.RLJ3.Angle.Radians;
            currentAngles[5] = robot.LLJ2.Angle.Radians;
            currentAngles[6] = robot.RLJ2.Angle.Radians;
            currentAngles[7] = robot.LLJ4.Angle.Radians;
            currentAngles[8] = robot.RLJ4.Angle.Radians;
            currentAngles[9] = robot.LLJ5.Angle.Radians;
            currentAngles[10] = robot.RLJ5.Angle.Radians;
            currentAngles[11] = robot.LLJ6.Angle.Radians;
            currentAngles[12] = robot.RLJ6.Angle.Radians;

            targetAngles[2] = -0.05 - 0.1 * Math.Sin(angularFrequency * seconds + Math.PI / 2 + 1);
            targetAngles[13] = -0.05 - 0.1 * Math.Sin(angularFrequency * seconds - Math.PI / 2 + 1);
            // These fixed targets and the 0.256 offsets below match MoveToReadyPose2, so the gait
            // starts from the pose just reached.
            targetAngles[3] = 0.52;
            targetAngles[4] = 0.52;
            targetAngles[7] = -0.95;
            targetAngles[8] = -0.95;
            targetAngles[9] = 0.4;
            targetAngles[10] = 0.4;
            targetAngles[5] = 0.256 + 0.4 * Math.Sin(angularFrequency * seconds + Math.PI / 2 - 1.5);
            targetAngles[6] = -0.256 + 0.4 * Math.Sin(angularFrequency * seconds - Math.PI + 1.5);
            targetAngles[11] = -0.256 - 0.4 * Math.Sin(angularFrequency * seconds + Math.PI / 2 - 0.3);
            targetAngles[12] = 0.256 - 0.4 * Math.Sin(angularFrequency * seconds - Math.PI + 0.3);

            for (int i = 0; i < 18; ++i)
                angleErrors[i] = gain * (targetAngles[i] - currentAngles[i]);

            // LLJ1 and RLJ1 are held with zero speed instead of following slots 2 and 13.
            robot.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(0.0);
            robot.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(0.0);
            robot.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[5]);
            robot.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[6]);
            robot.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[11]);
            robot.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[12]);
            robot.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[3]);
            robot.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[4]);
            robot.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[7]);
            robot.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[8]);
            robot.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[9]);
            robot.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[10]);
        }
        return StepResult.Moving;
    }

    /// <summary>
    /// Side stepping gait to the right, starting from the neutral pose
    /// </summary>
    /// <param name="context">Reference to the simulation context</param>
    /// <param name="percepts">A set of percepts - these contain all the information perceived by the agent</param>
    /// <param name="cycle">The current simulation cycle, each agent cycle is 20ms (50Hz)</param>
    /// <param name="time">Not used, the time is taken from the cycle</param>
    /// <param name="ballPosition">Global position of the ball</param>
    /// <param name="gain">How fast the joints follow the gait</param>
    /// <returns>The state of the step</returns>
    public StepResult SideWalkRight(ISimulationContext context, PerceptorState percepts, int cycle, double time, Vector3 ballPosition, double gain)
    {
        double angularFrequency = 2 * Math.PI / 0.45;
        double seconds = cycle / 50.0;

        // Same settling period as SideWalkLeft, but into the neutral pose, which differs only
        // in LLJ1 and RLJ1 at 0.
        if (cycle < 20)
        {
            MoveToNeutralPose(2.0);
        }
        else
        {
            currentAngles[0] = robot.LAJ1.Angle.Radians;
            currentAngles[1] = robot.RAJ1.Angle.Radians;
            currentAngles[2] = robot.LLJ1.Angle.Radians;
            currentAngles[13] = robot.RLJ1.Angle.Radians;
            currentAngles[3] = robot.LLJ3.Angle.Radians;
            currentAngles[4] = robot.RLJ3.Angle.Radians;
            currentAngles[5] = robot.LLJ2.Angle.Radians;
            currentAngles[6] = robot.RLJ2.Angle.Radians;
            currentAngles[7] = robot.LLJ4.Angle.Radians;
            currentAngles[8] = robot.RLJ4.Angle.Radians;
            currentAngles[9] = robot.LLJ5.Angle.Radians;
            currentAngles[10] = robot.RLJ5.Angle.Radians;
            currentAngles[11] = robot.LLJ6.Angle.Radians;
            currentAngles[12] = robot.RLJ6.Angle.Radians;

            targetAngles[2] = -0.05 - 0.1 * Math.Sin(angularFrequency * seconds + Math.PI / 2 + 1);
            targetAngles[13] = -0.05 - 0.1 * Math.Sin(angularFrequency * seconds - Math.PI / 2 + 1);
            targetAngles[3] = 0.52;
            targetAngles[4] = 0.52;
            targetAngles[7] = -0.95;
            targetAngles[8] = -0.95;
            targetAngles[9] = 0.4;
            targetAngles[10] = 0.4;
            targetAngles[6] = 0.256 + 0.4 * Math.Sin(angularFrequency * seconds + Math.PI / 2 - 1.5);
            targetAngles[5] = -0.256 + 0.4 * Math.Sin(angularFrequency * seconds - Math.PI + 1.5);
            targetAngles[12] = -0.256 - 0.4 * Math.Sin(angularFrequency * seconds + Math.PI / 2 - 0.3);
            targetAngles[11] = 0.256 - 0.4 * Math.Sin(angularFrequency * seconds - Math.PI + 0.3);
            // Mirror of the left gait: the swapped formulas are negated, as in the Right branch of
            // ApplySideSwayPose.
            targetAngles[5] = -targetAngles[5];
            targetAngles[6] = -targetAngles[6];
            targetAngles[11] = -targetAngles[11];
            targetAngles[12] = -targetAngles[12];

            for (int i = 0; i < 18; ++i)
                angleErrors[i] = gain * (targetAngles[i] - currentAngles[i]);

            HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-2.0), gain);
            HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-2.0), gain);
            HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.35), gain);
            HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.35), gain);
            HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromRadians(-1.4), gain);
            HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromRadians(1.4), gain);
            HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-0.52), gain);
            HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(0.52), gain);
            robot.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[5]);
            robot.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[6]);
            robot.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[11]);
            robot.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[12]);
            robot.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[3]);
            robot.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[4]);
            robot.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[7]);
            robot.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[8]);
            robot.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[9]);
            robot.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(angleErrors[10]);
        }
        return StepResult.Moving;
    }

    #endregion Moves

    #region Methods

    #region move methods

    #region move to ready poses


    public void ImmediateSideLeftWalk(double gain) { MoveToReadyPose2(gain); }
    public void DiscreteActionLeft(double gain) { MoveToReadyPose2(gain); }

    /// <summary>
    /// Move the players body to the ready pose with the hips turned slightly inwards
    /// </summary>
    /// <param name="gain">How gradually we want the move to be done</param>
    public void MoveToReadyPose2(double gain)
    {
        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-2.0), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-2.0), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromRadians(-1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromRadians(1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-0.52), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(0.52), gain);
        // LLJ1 and RLJ1 at -0.05 are the only difference from MoveToNeutralPose, which uses 0.
        HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromRadians(-0.05), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromRadians(-0.05), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromRadians(0.256), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromRadians(-0.256), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromRadians(0.52), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromRadians(0.52), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromRadians(-0.95), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromRadians(-0.95), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromRadians(0.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromRadians(0.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromRadians(-0.256), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromRadians(0.256), gain);
        //end of the planned move for this simulation cycle.
    }

    public void ImmediateSideRightWalk(double gain) { MoveToNeutralPose(gain); }
    public void DiscreteActionRight(double gain) { MoveToNeutralPose(gain); }

    /// <summary>
    /// Move the players body to the ready pose with the hips straight
    /// </summary>
    /// <param name="gain">How gradually we want the move to be done</param>
    public void MoveToNeutralPose(double gain)
    {
        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-2.0), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-2.0), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromRadians(-1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromRadians(1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-0.52), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(0.52), gain);
        // 0 here, against -0.05 in MoveToReadyPose2; all other targets are identical.
        HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromRadians(0.0), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromRadians(0.0), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromRadians(0.256), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromRadians(-0.256), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromRadians(0.52), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromRadians(0.52), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromRadians(-0.95), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromRadians(-0.95), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromRadians(0.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromRadians(0.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromRadians(-0.256), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromRadians(0.256), gain);
    }

    #endregion move to ready poses


    #endregion move methods

    #endregion Methods
}

/*
 * Walking gaits and fixed poses for the robot's hinge joints, driven one simulation step at a
 * time. Each gait method is called again and again with a rising step counter. On each call it
 * sends the arm joints to a fixed pose and picks the leading leg through the shared isStanding
 * field. During its first steps it holds a warm-up pose; after that it turns sine-wave joint
 * targets into proportional speed commands, using the shared currentAngles, targetAngles and
 * angleErrors arrays, which have 14 slots indexed by joint. Once step passes 300 the gaits return
 * Complete, while the pose methods only issue MoveToWithGain targets and ClassifyHeading compares
 * the estimated position and heading with a target to pick a turn side.
 */
using System;
using TinMan;

internal sealed partial class WalkController
{
    /// <summary>
    /// Forwards to HoldReadyPose with the same gain.
    /// </summary>
    public void DiscreteAction(double gain) { HoldReadyPose(gain); }

    /// <summary>
    /// Commands every arm and leg joint toward a fixed stance at the caller's gain. Leg joints 2 to
    /// 6 match the centre values that TurnTowardsBall2 and RunSimpleStep oscillate around (LLJ2
    /// 0.156, LLJ3 0.8, LLJ4 -0.8, LLJ5 0.3, LLJ6 -0.056), so the hand-over from warm-up to gait
    /// starts near the middle of each wave. Left and right leg values differ only in the sign of
    /// joints 2 and 6.
    /// </summary>
    public void HoldReadyPose(double gain)
    {
        // These eight arm targets are the same ones every gait and pose method in this class
        // sends; the right arm mirrors the left in joints 2 to 4 and matches it in joint 1.
        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-2), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-2), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromRadians(-1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromRadians(1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-0.52), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(0.52), gain);

        HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromRadians(0.1), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromRadians(0.156), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromRadians(0.8), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromRadians(-0.8), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromRadians(0.3), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromRadians(-0.056), gain);

        HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromRadians(0.1), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromRadians(-0.156), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromRadians(0.8), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromRadians(-0.8), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromRadians(0.3), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromRadians(0.056), gain);
    }

    /// <summary>
    /// One step of the 0.3 s gait. The caller must pass step increasing by one per call, since the
    /// leading-leg choice, the 30-step warm-up and the sine phase all read it. Once step exceeds
    /// 300 it returns Complete without commanding any joint; otherwise it returns InProgress.
    /// </summary>
    public StepResult TurnTowardsBall2(ISimulationContext context, PerceptorState perception, Vector3 target, int step, double gain, double period, double originX, double originY, int sideMode)
    {
        if (step > 300)
        {
            return StepResult.Complete;
        }

        // The period argument is always overwritten, so callers cannot change the gait speed; with
        // step/50.0 below, one 0.3 s cycle lasts 15 steps.
        period = 0.3;

        //move to standing postion
        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-2), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-2), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromRadians(-1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromRadians(1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-0.52), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(0.52), gain);

        // isStanding is a field, so the choice made here persists between calls. With sideMode 0
        // it is recomputed only at step 2, which falls inside the warm-up, so the gait from step
        // 30 onward keeps that choice. sideMode 1 or 2 forces it on every call, and any other
        // sideMode leaves the previous value untouched.
        if (step == 2 && sideMode == 0)
        {
            // Leading-leg test: this fits the line through (originX, originY) and the target as y
            // = slope*x + intercept, then evaluates it at the robot's X. Example: origin (0,0) and
            // target (2,1) give slope 0.5 and intercept 0. At robot X 1.0 the line is at 0.5, so a
            // robot Y above 0.6 sets isStanding false. When target.X equals originX the slope is
            // infinite or NaN, and a NaN comparison is false, which leaves isStanding true.
            double slope = ((target.Y - originY) / (target.X - originX));
            // The intercept is solved from the target point, so whenever the slope is finite the
            // line passes through both the origin and the target.
            double intercept = target.Y - slope * target.X;
            double pathY = slope * pose.GetEstimatedPosition().X + intercept;
            // The 0.1 margin means a robot up to 0.1 above the line, or anywhere below it, still
            // counts as standing.
            if (pose.GetEstimatedPosition().Y - pathY > 0.1)
                isStanding = false;
            else
                isStanding = true;
        }
        else if (sideMode == 1)
            isStanding = true;
        else if (sideMode == 2)
            isStanding = false;

        // Steps below 30, including step 0, only hold the ready pose at a fixed gain of 2,
        // ignoring the gain argument, so the legs sit near the gait's centre pose when the waves
        // begin at step 30.
        if (step < 30)
        {
            this.HoldReadyPose(2);
        }
        else
        {
            // Each step counts as 0.02 s of gait time, so the 300-step limit spans 6 s. At step 30
            // seconds is 0.6, exactly two 0.3 s periods, so every sine starts at its bare phase
            // offset.
            double seconds = step / 50.0;

            // get joint state
            currentAngles[0] = robot.LAJ2.Angle.Radians;
            // The slot layout is shared by all three arrays: 0 and 1 are the second arm joints,
            // and 2 and 13 are the first leg joints. From 3 to 12, left and right alternate for
            // leg joints 3, 2, 4, 5 and 6.
            currentAngles[1] = robot.RAJ2.Angle.Radians;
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

            //get desired joint state
            this.targetAngles[2] = -0.05 - 0.1 * System.Math.Sin(2 * System.Math.PI * seconds / period + System.Math.PI / 2 + 1);
            // Slots 2 and 13 use the same wave shifted by π, i.e. half a cycle apart, each centred
            // on -0.05 with amplitude 0.1.
            this.targetAngles[13] = -0.05 - 0.1 * System.Math.Sin(2 * System.Math.PI * seconds / period - System.Math.PI / 2 + 1);
            // Joints 3 to 5 of both legs get constant targets equal to the ready-pose values, so
            // the waves appear only in leg joints 1, 2 and 6.
            this.targetAngles[3] = 0.8;
            this.targetAngles[4] = 0.8;
            this.targetAngles[7] = -0.8;
            this.targetAngles[8] = -0.8;
            this.targetAngles[9] = 0.3;
            this.targetAngles[10] = 0.3;
            // With isStanding true, the left leg takes the waves centred on +0.156 and -0.056, and
            // the right leg takes the mirrored centres. Worked value at step 30: slot 5 is 0.156 +
            // 0.2*sin(π/2 - 1.5) ≈ 0.156 + 0.2*0.0708 ≈ 0.170.
            if (isStanding)
            {
                this.targetAngles[5] = 0.156 + 0.2 * System.Math.Sin(2 * System.Math.PI * seconds / period + System.Math.PI / 2 - 1.5);
                this.targetAngles[6] = -0.156 + 0.2 * System.Math.Sin(2 * System.Math.PI * seconds / period - System.Math.PI + 1.5);
                this.targetAngles[11] = -0.056 - 0.1 * System.Math.Sin(2 * System.Math.PI * seconds / period + System.Math.PI / 2 - 0.3);
                this.targetAngles[12] = 0.056 - 0.1 * System.Math.Sin(2 * System.Math.PI * seconds / period - System.Math.PI + 0.3);
            }
            else
            {
                // This branch first writes each wave into the opposite leg's slot and then negates
                // slots 5, 6, 11 and 12. As a result each leg keeps its own centre sign but runs
                // the other leg's wave inverted: slot 5 ends as 0.156 - 0.2*sin(θ - π + 1.5),
                // where θ is 2π·seconds/period.
                this.targetAngles[6] = 0.156 + 0.2 * System.Math.Sin(2 * System.Math.PI * seconds / period + System.Math.PI / 2 - 1.5);
                this.targetAngles[5] = -0.156 + 0.2 * System.Math.Sin(2 * System.Math.PI * seconds / period - System.Math.PI + 1.5);
                this.targetAngles[12] = -0.056 - 0.1 * System.Math.Sin(2 * System.Math.PI * seconds / period + System.Math.PI / 2 - 0.3);
                this.targetAngles[11] = 0.056 - 0.1 * System.Math.Sin(2 * System.Math.PI * seconds / period - System.Math.PI + 0.3);
                // The negation has to follow the swapped assignments; placed before them, it would
                // act on the previous step's values and then be overwritten.
                this.targetAngles[5] = -1 * targetAngles[5];
                this.targetAngles[6] = -1 * targetAngles[6];
                this.targetAngles[11] = -1 * targetAngles[11];
                this.targetAngles[12] = -1 * targetAngles[12];
            }

            //calculate desired joint speed
            for (int a = 0; a < 14; a++)
            {
                // Proportional control: each commanded speed is gain times the remaining angle
                // error. For example, gain 2, target 0.17 and current 0.12 give 0.1 rad/s, and the
                // sign of the error sets the direction.
                this.angleErrors[a] = gain * (this.targetAngles[a] - this.currentAngles[a]);
            }

            // Copies this call's inputs into the shared State object only while the gait is
            // running, not during warm-up. period has already been forced to 0.3, so State records
            // the value actually used rather than the caller's.
            this.State.TurnLimit = gain;
            this.State.NoiseLevel = period;
            this.State.BallVector = target;
            this.State.SwingAmount = originX;
            this.State.SwingOffset = originY;
            this.State.Pattern = sideMode;

            // Speeds are set directly on the leg joints rather than through MoveToWithGain, so
            // these joints follow the computed waves while the arms keep the pose targets issued
            // at the top of the call.
            robot.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[5]);
            robot.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[6]);
            robot.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[3]);
            robot.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[4]);
            robot.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[7]);
            robot.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[8]);
            robot.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[9]);
            robot.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[10]);
            robot.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[11]);
            robot.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[12]);

        }
        return StepResult.InProgress;
    }

    /// <summary>
    /// Same gait as TurnTowardsBall2, except the warm-up uses MoveToStance2 and nothing is written to
    /// State.
    /// </summary>
    public StepResult RunSimpleStep(ISimulationContext context, PerceptorState perception, Vector3 target, int step, double gain, double period, double originX, double originY, int sideMode)
    {
        if (step > 300)
        {
            return StepResult.Complete;
        }

        // As in TurnTowardsBall2, the period argument is replaced by 0.3, giving a 15-step cycle.
        period = 0.3;

        //move to standing postion
        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-2), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-2), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromRadians(-1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromRadians(1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-0.52), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(0.52), gain);

        // Same leading-leg rule as TurnTowardsBall2: it is computed once at step 2 when sideMode
        // is 0, forced by sideMode 1 or 2, and otherwise carried over from earlier calls.
        if (step == 2 && sideMode == 0)
        {
            double slope = ((target.Y - originY) / (target.X - originX));
            double intercept = target.Y - slope * target.X;
            double pathY = slope * pose.GetEstimatedPosition().X + intercept;
            if (pose.GetEstimatedPosition().Y - pathY > 0.1)
                isStanding = false;
            else
                isStanding = true;
        }
        else if (sideMode == 1)
            isStanding = true;
        else if (sideMode == 2)
            isStanding = false;

        // The warm-up uses a fixed gain of 0.7 regardless of the gain argument, and it lasts until
        // step 29, so the pose the gait starts from is whatever MoveToStance2 reached by then.
        if (step < 30)
        {
            this.MoveToStance2(0.7);
        }
        else
        {
            // Same 0.02 s per step as TurnTowardsBall2, so step 30 again lands on a whole number
            // of periods.
            double seconds = step / 50.0;

            // get joint state
            currentAngles[0] = robot.LAJ2.Angle.Radians;
            currentAngles[1] = robot.RAJ2.Angle.Radians;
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

            //get desired joint state
            this.targetAngles[2] = -0.05 - 0.1 * System.Math.Sin(2 * System.Math.PI * seconds / period + System.Math.PI / 2 + 1);
            this.targetAngles[13] = -0.05 - 0.1 * System.Math.Sin(2 * System.Math.PI * seconds / period - System.Math.PI / 2 + 1);
            this.targetAngles[3] = 0.8;
            this.targetAngles[4] = 0.8;
            this.targetAngles[7] = -0.8;
            this.targetAngles[8] = -0.8;
            this.targetAngles[9] = 0.3;
            this.targetAngles[10] = 0.3;
            // The wave formulas and the swap-then-negate branch are identical to TurnTowardsBall2,
            // so the two methods only diverge in warm-up and State handling.
            if (isStanding)
            {
                this.targetAngles[5] = 0.156 + 0.2 * System.Math.Sin(2 * System.Math.PI * seconds / period + System.Math.PI / 2 - 1.5);
                this.targetAngles[6] = -0.156 + 0.2 * System.Math.Sin(2 * System.Math.PI * seconds / period - System.Math.PI + 1.5);
                this.targetAngles[11] = -0.056 - 0.1 * System.Math.Sin(2 * System.Math.PI * seconds / period + System.Math.PI / 2 - 0.3);
                this.targetAngles[12] = 0.056 - 0.1 * System.Math.Sin(2 * System.Math.PI * seconds / period - System.Math.PI + 0.3);
            }
            else
            {
                this.targetAngles[6] = 0.156 + 0.2 * System.Math.Sin(2 * System.Math.PI * seconds / period + System.Math.PI / 2 - 1.5);
                this.targetAngles[5] = -0.156 + 0.2 * System.Math.Sin(2 * System.Math.PI * seconds / period - System.Math.PI + 1.5);
                this.targetAngles[12] = -0.056 - 0.1 * System.Math.Sin(2 * System.Math.PI * seconds / period + System.Math.PI / 2 - 0.3);
                this.targetAngles[11] = 0.056 - 0.1 * System.Math.Sin(2 * System.Math.PI * seconds / period - System.Math.PI + 0.3);
                this.targetAngles[5] = -1 * targetAngles[5];
                this.targetAngles[6] = -1 * targetAngles[6];
                this.targetAngles[11] = -1 * targetAngles[11];
                this.targetAngles[12] = -1 * targetAngles[12];
            }

            //calculate desired joint speed
            for (int a = 0; a < 14; a++)
            {
                // Uses the caller's gain unchanged, unlike TurnTowardsBall, which forces 6.0.
                this.angleErrors[a] = gain * (this.targetAngles[a] - this.currentAngles[a]);
            }

            // The same ten leg joints as in TurnTowardsBall2 receive speeds, with the same slot
            // mapping.
            robot.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[5]);
            robot.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[6]);
            robot.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[3]);
            robot.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[4]);
            robot.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[7]);
            robot.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[8]);
            robot.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[9]);
            robot.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[10]);
            robot.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[11]);
            robot.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[12]);

        }
        return StepResult.InProgress;
    }

    /// <summary>
    /// A variant of the step-driven gait: gain is forced to 6.0 and period to 0.38, and the leading
    /// leg is re-evaluated every ten steps. Warm-up lasts only steps 0 to 2, and the first leg
    /// joints are driven as well. It returns Complete after step 300 and InProgress otherwise.
    /// </summary>
    public StepResult TurnTowardsBall(ISimulationContext context, PerceptorState perception, Vector3 target, int step, double gain, double period, double originX, double originY, int sideMode)
    {
        if (step > 300)
        {
            return StepResult.Complete;
        }

        // Overwrites the caller's gain, so both the arm pose commands and the proportional speeds
        // below use 6.0; an error of 0.1 rad becomes 0.6 rad/s.
        gain = 6.0; //new speed for swing

        double ballToTargetAngle = Geometry.Angle(State.BallPosition.Value, target);
        double robotToTargetAngle = Geometry.Angle(pose.GetEstimatedPosition(), target);
        //make sure ballToTargetAngle is positive
        if (ballToTargetAngle < 0)
        {
            ballToTargetAngle += 2 * System.Math.PI;
        }
        // The same 2π shift is applied to the robot-to-target angle; for example, -π/2 becomes
        // 3π/2.
        if (robotToTargetAngle < 0)
        {
            robotToTargetAngle += 2 * System.Math.PI;
        }

        // With step/50.0, a 0.38 s cycle spans 19 steps.
        period = 0.38;

        //move to standing postion
        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-2), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-2), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromRadians(-1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromRadians(1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-0.52), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(0.52), gain);

        // Here the leading-leg test runs at steps 1, 11, 21 and so on while sideMode is 0. The
        // choice can therefore flip during the gait whenever the estimated position crosses 0.1
        // above the origin-target line.
        if (step % 10 == 1 && sideMode == 0)
        {
            double slope = ((target.Y - originY) / (target.X - originX));
            double intercept = target.Y - slope * target.X;
            double pathY = slope * pose.GetEstimatedPosition().X + intercept;
            if (pose.GetEstimatedPosition().Y - pathY > 0.1)
                isStanding = false;
            else
                isStanding = true;
        }
        else if (sideMode == 1)
            isStanding = true;
        else if (sideMode == 2)
            isStanding = false;

        // Only steps 0, 1 and 2 warm up, and the leading-leg test at step 1 falls inside that
        // window.
        if (step < 3)
        {
            //wait to make sure we get all perceptor update and that the walk is complete
            this.MoveToStance2(0.7);
        }
        else
        {
            // At step 3 seconds is 0.06, so θ = 2π·0.06/0.38 ≈ 0.99 rad; unlike TurnTowardsBall2,
            // the gait does not start on a whole cycle.
            double seconds = step / 50.0;

            //get actual joint state
            currentAngles[0] = robot.LAJ2.Angle.Radians;
            currentAngles[1] = robot.RAJ2.Angle.Radians;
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

            // Multiplying by 0 makes slots 2 and 13 a constant 0. Because both are sent as speeds
            // below, the first leg joints are steadily pulled toward 0 rad.
            this.targetAngles[2] = 0 + 0 * System.Math.Sin(2 * System.Math.PI * seconds / period + System.Math.PI / 2 - 0.87);
            this.targetAngles[13] = 0 + 0 * System.Math.Sin(2 * System.Math.PI * seconds / period - System.Math.PI / 2 - 0.87);
            // These constant targets differ from the ready pose and are not symmetric between
            // legs: left joint 4 aims for -0.73 and right joint 4 for -0.68.
            this.targetAngles[3] = 0.95;
            this.targetAngles[4] = 0.95;
            this.targetAngles[7] = -0.73;
            this.targetAngles[8] = -0.68;
            this.targetAngles[9] = 0.3;
            this.targetAngles[10] = 0.3;
            // The two legs use different waves. In the isStanding case, left joint 2 swings 0.2
            // around 0.266 while right joint 2 swings 1.17 around -0.266. The else branch swaps
            // and negates them as in TurnTowardsBall2.
            if (isStanding)
            {
                this.targetAngles[5] = 0.266 + 0.2 * System.Math.Sin(2 * System.Math.PI * seconds / period + System.Math.PI / 2 - 1.5);
                this.targetAngles[6] = -0.266 + 1.17 * System.Math.Sin(2 * System.Math.PI * seconds / period - System.Math.PI + 0.88);
                this.targetAngles[11] = -0.056 - 0.347 * System.Math.Sin(2 * System.Math.PI * seconds / period + System.Math.PI / 2 + 0.03);
                this.targetAngles[12] = 0.056 - 0.215 * System.Math.Sin(2 * System.Math.PI * seconds / period - System.Math.PI - 0.46);
            }
            else
            {
                this.targetAngles[6] = 0.266 + 0.2 * System.Math.Sin(2 * System.Math.PI * seconds / period + System.Math.PI / 2 - 1.5);
                this.targetAngles[5] = -0.266 + 1.17 * System.Math.Sin(2 * System.Math.PI * seconds / period - System.Math.PI + 0.88);
                this.targetAngles[12] = -0.056 - 0.347 * System.Math.Sin(2 * System.Math.PI * seconds / period + System.Math.PI / 2 + 0.03);
                this.targetAngles[11] = 0.056 - 0.215 * System.Math.Sin(2 * System.Math.PI * seconds / period - System.Math.PI - 0.46);
                this.targetAngles[5] = -1 * targetAngles[5];
                this.targetAngles[6] = -1 * targetAngles[6];
                this.targetAngles[11] = -1 * targetAngles[11];
                this.targetAngles[12] = -1 * targetAngles[12];
            }

            //calculate desired joint speed
            for (int a = 0; a < 14; a++)
            {
                this.angleErrors[a] = gain * (this.targetAngles[a] - this.currentAngles[a]);
            }

            // Here all twelve leg joints receive speeds, including joint 1 from slots 2 and 13.
            robot.LLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[2]);
            robot.RLJ1.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[13]);
            robot.LLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[5]);
            robot.RLJ2.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[6]);
            robot.LLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[3]);
            robot.RLJ3.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[4]);
            robot.LLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[7]);
            robot.RLJ4.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[8]);
            robot.LLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[9]);
            robot.RLJ5.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[10]);
            robot.LLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[11]);
            robot.RLJ6.DesiredSpeed = AngularSpeed.FromRadiansPerSecond(this.angleErrors[12]);
        }
        return StepResult.InProgress;
    }

    /// <summary>
    /// Picks a turn side from the sign of the heading error. As side effects it stores
    /// targetHeading, the bearing to the target shifted to be non-negative, and headingError, the
    /// bearing minus the normalised heading.
    /// </summary>
    private TurnSide ClassifyHeading(Vector3 target)
    {
        TurnSide result;
        double angleToTarget = Geometry.Angle(pose.GetEstimatedPosition(), target);
        this.targetHeading = angleToTarget;
        if (this.targetHeading < 0.0)
        {
            // π + (π + x) equals 2π + x, so a bearing of -π/2 is stored as 3π/2; headingError
            // below is computed from the unshifted angleToTarget.
            this.targetHeading = System.Math.PI + (System.Math.PI + this.targetHeading);
        }
        double heading = pose.GetNormalisedHeading();
        this.headingError = angleToTarget - heading;
        // Only errors below -π are wrapped. For example, bearing -3 and heading 3 give -6, which
        // becomes about 0.28 and so Left. An error above π, such as 6, is left as it is and also
        // gives Left.
        if (this.headingError < -System.Math.PI)
        {
            this.headingError = System.Math.PI * 2 + this.headingError;
        }
        // A negative error means Right, and zero counts as Left. Example: bearing 0.5 and heading
        // 1.0 give -0.5, so Right.
        if (this.headingError < 0.0)
        {
            result = TurnSide.Right;
        }
        else
        {
            result = TurnSide.Left;
        }
        return result;
    }

    /// <summary>
    /// Sends every leg and arm joint toward a fixed stance at one gain. Its leg values differ from
    /// HoldReadyPose (joint 3 at 0.6, joint 4 at -0.9, joint 5 at 0.6), and left and right differ
    /// only in the sign of joints 2 and 6.
    /// </summary>
    public void SetNeutralPose(double gain)
    {
        HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromRadians(0.1), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromRadians(0.1), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromRadians(0.03), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromRadians(-0.03), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromRadians(0.6), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromRadians(0.6), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromRadians(-0.9), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromRadians(-0.9), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromRadians(0.6), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromRadians(0.6), gain);
        HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromRadians(-0.03), gain);
        HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromRadians(0.03), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-2), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-2), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromRadians(-1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromRadians(1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-0.52), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(0.52), gain);
    }

    /// <summary>
    /// Both entry points lead to SetLeftKickPose with the same gain.
    /// </summary>
    public void ImmediateLeftTurn(double gain) { SetLeftKickPose(gain); }
    public void DiscreteActionRightTurn(double gain) { SetLeftKickPose(gain); }

    /// <summary>
    /// The arms get the shared pose at the caller's gain. The left leg takes the large joint 6
    /// value of -0.675, while the right leg's joint 6 stays near 0 at 0.015.
    /// </summary>
    public void SetLeftKickPose(double gain)
    {
        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-2), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-2), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromRadians(-1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromRadians(1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-0.52), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(0.52), gain);
        // Every leg joint here uses a fixed gain of 1, so the gain argument has no effect on the
        // legs.
        HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromRadians(-0.05), 1);
        HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromRadians(0.2), 1);
        HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromRadians(0.4), 1);
        HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromRadians(-0.39), 1);
        HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromRadians(0.255), 1);
        HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromRadians(-0.675), 1);
        HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromRadians(-0.05), 1);
        HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromRadians(-0.126), 1);
        HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromRadians(0.515), 1);
        HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromRadians(-0.71), 1);
        HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromRadians(0.4), 1);
        HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromRadians(0.015), 1);
    }

    /// <summary>
    /// Both entry points lead to SetRightKickPose with the same gain.
    /// </summary>
    public void ImmediateRightTurn(double gain) { SetRightKickPose(gain); }
    public void DiscreteActionLeftTurn(double gain) { SetRightKickPose(gain); }

    /// <summary>
    /// Mirror of SetLeftKickPose: the leg values are swapped between legs, with joints 2 and 6
    /// negated. For example, left joint 2 gets 0.126 where the left pose gave the right leg -0.126,
    /// and right joint 6 gets 0.675 where the left pose gave the left leg -0.675.
    /// </summary>
    public void SetRightKickPose(double gain)
    {
        HingeControlFunctions.MoveToWithGain(robot.LAJ1, Angle.FromRadians(-2), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ1, Angle.FromRadians(-2), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ2, Angle.FromRadians(0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ2, Angle.FromRadians(-0.35), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ3, Angle.FromRadians(-1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ3, Angle.FromRadians(1.4), gain);
        HingeControlFunctions.MoveToWithGain(robot.LAJ4, Angle.FromRadians(-0.52), gain);
        HingeControlFunctions.MoveToWithGain(robot.RAJ4, Angle.FromRadians(0.52), gain);
        // The same fixed leg gain of 1 as in SetLeftKickPose applies to all twelve leg joints.
        HingeControlFunctions.MoveToWithGain(robot.LLJ1, Angle.FromRadians(-0.05), 1);
        HingeControlFunctions.MoveToWithGain(robot.LLJ2, Angle.FromRadians(0.126), 1);
        HingeControlFunctions.MoveToWithGain(robot.LLJ3, Angle.FromRadians(0.515), 1);
        HingeControlFunctions.MoveToWithGain(robot.LLJ4, Angle.FromRadians(-0.71), 1);
        HingeControlFunctions.MoveToWithGain(robot.LLJ5, Angle.FromRadians(0.4), 1);
        HingeControlFunctions.MoveToWithGain(robot.LLJ6, Angle.FromRadians(-0.015), 1);
        HingeControlFunctions.MoveToWithGain(robot.RLJ1, Angle.FromRadians(-0.05), 1);
        HingeControlFunctions.MoveToWithGain(robot.RLJ2, Angle.FromRadians(-0.2), 1);
        HingeControlFunctions.MoveToWithGain(robot.RLJ3, Angle.FromRadians(0.4), 1);
        HingeControlFunctions.MoveToWithGain(robot.RLJ4, Angle.FromRadians(-0.39), 1);
        HingeControlFunctions.MoveToWithGain(robot.RLJ5, Angle.FromRadians(0.255), 1);
        HingeControlFunctions.MoveToWithGain(robot.RLJ6, Angle.FromRadians(0.675), 1);
    }

}
